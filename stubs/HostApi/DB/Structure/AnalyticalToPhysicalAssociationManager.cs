// Stand-in for the host's AnalyticalToPhysicalAssociationManager.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class AnalyticalToPhysicalAssociationManager : System.IDisposable
    {
        private readonly Document m_doc;
        private readonly System.Collections.Generic.Dictionary<ElementId, ElementId> m_pairs = new System.Collections.Generic.Dictionary<ElementId, ElementId>();
        private static readonly System.Collections.Generic.Dictionary<Document, AnalyticalToPhysicalAssociationManager> s_managers = new System.Collections.Generic.Dictionary<Document, AnalyticalToPhysicalAssociationManager>();
        private AnalyticalToPhysicalAssociationManager(Document doc) { m_doc = doc; }

        public static AnalyticalToPhysicalAssociationManager GetAnalyticalToPhysicalAssociationManager(Document doc)
        {
            if (!s_managers.TryGetValue(doc, out var m)) s_managers[doc] = m = new AnalyticalToPhysicalAssociationManager(doc);
            return m;
        }

        public void AddAssociation(ElementId analyticalElementId, ElementId physicalElementId)
        {
            // Only the document's modifiability is checked here; the host's AddAssociation also
            // rejects an id that is not a valid analytical element or physical element.
            m_doc.CheckModifiable();
            m_pairs[analyticalElementId] = physicalElementId;
        }

        public ElementId GetAssociatedElementId(ElementId elementId)
        {
            if (m_pairs.TryGetValue(elementId, out var physical)) return physical;
            foreach (var p in m_pairs) if (p.Value == elementId) return p.Key;
            return ElementId.InvalidElementId;
        }

        public bool HasAssociation(ElementId elementId) => GetAssociatedElementId(elementId) != ElementId.InvalidElementId;
        public void RemoveAssociation(ElementId elementId)
        {
            m_doc.CheckModifiable();
            m_pairs.Remove(elementId);
            foreach (var p in m_pairs.Where(p => p.Value == elementId).ToList()) m_pairs.Remove(p.Key);
        }
        public void Dispose() { }
    }
}
