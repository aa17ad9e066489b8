// Stand-in for the host's AnalyticalToPhysicalAssociationManager: the links between analytical
// elements and the physical elements they stand for, one partner each, kept per document.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.Structure
{
    public class AnalyticalToPhysicalAssociationManager
    {
        private static readonly ConditionalWeakTable<Document, AnalyticalToPhysicalAssociationManager> s_managers =
            new ConditionalWeakTable<Document, AnalyticalToPhysicalAssociationManager>();

        private readonly Document m_document;
        private readonly Dictionary<ElementId, ElementId> m_partner = new Dictionary<ElementId, ElementId>();

        private AnalyticalToPhysicalAssociationManager(Document document) { m_document = document; }

        public static AnalyticalToPhysicalAssociationManager GetAnalyticalToPhysicalAssociationManager(Document document) =>
            s_managers.GetValue(document, d => new AnalyticalToPhysicalAssociationManager(d));

        /// <summary>Whether the element (either side) is linked to an element still in the document.</summary>
        public bool HasAssociation(ElementId id) => m_partner.TryGetValue(id, out ElementId other) && m_document.GetElement(other) != null;

        public ElementId GetAssociatedElementId(ElementId id) =>
            m_partner.TryGetValue(id, out ElementId other) && m_document.GetElement(other) != null ? other : ElementId.InvalidElementId;

        public void AddAssociation(ElementId analyticalElementId, ElementId physicalElementId)
        {
            m_document.CheckModifiable();
            if (HasAssociation(analyticalElementId) || HasAssociation(physicalElementId))
                throw new Exceptions.ArgumentException("One of the elements is associated already.", "analyticalElementId");
            m_partner[analyticalElementId] = physicalElementId;
            m_partner[physicalElementId] = analyticalElementId;
        }

        public void RemoveAssociation(ElementId id)
        {
            m_document.CheckModifiable();
            if (m_partner.TryGetValue(id, out ElementId other)) m_partner.Remove(other);
            m_partner.Remove(id);
        }
    }
}
