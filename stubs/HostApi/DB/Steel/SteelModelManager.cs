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
    }
}
