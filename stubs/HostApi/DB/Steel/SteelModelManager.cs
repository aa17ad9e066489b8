// Stand-in for the host's SteelModelManager.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Steel
{
    public class SteelModelManager
    {
        private static readonly SteelModelManager s_instance = new SteelModelManager();
        private readonly HashSet<Document> m_secondary = new HashSet<Document>();
        public static SteelModelManager GetInstance() => s_instance;
        public bool IsAnySteelTaskSecondaryData(Document document) => m_secondary.Contains(document);
        private readonly Dictionary<Document, int> m_open = new Dictionary<Document, int>();
        internal void Open(Document document) => m_open[document] = (m_open.TryGetValue(document, out int n) ? n : 0) + 1;
        internal void Close(Document document) { if (m_open.TryGetValue(document, out int n)) { if (n > 1) m_open[document] = n - 1; else m_open.Remove(document); } }
    }
}
