// Stand-in for the host's SteelModelManager: the steel tasks of each document, and the steel model the
// document keeps (model file lines "Steel", element id, object: the objects of the steel-modelling host's drawing).
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Steel
{
    public class SteelModelManager
    {
        private static readonly SteelModelManager s_instance = new SteelModelManager();
        private readonly HashSet<Document> m_secondary = new HashSet<Document>();
        public static SteelModelManager GetInstance() => s_instance;
        public bool IsAnySteelTaskSecondaryData(Document document) => m_secondary.Contains(document);

        /// <summary>The document's steel model: each object (a line of the drawing) with the host element it stands for (invalid when none).</summary>
        public IList<KeyValuePair<ElementId, string>> GetModel(Document document) => document.m_steel.Select(line => line.Split(new[] { '\t' }, 2))
            .Select(p => new KeyValuePair<ElementId, string>(p[0].Length == 0 ? ElementId.InvalidElementId : ElementId.Parse(p[0]), p[1])).ToList();
        private readonly Dictionary<Document, int> m_open = new Dictionary<Document, int>();
        internal void Open(Document document) => m_open[document] = (m_open.TryGetValue(document, out int n) ? n : 0) + 1;
        internal void Close(Document document) { if (m_open.TryGetValue(document, out int n)) { if (n > 1) m_open[document] = n - 1; else m_open.Remove(document); } }
    }
}
