// Stand-in for the host's PartUtils: each element given is divided into one part.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// GetAssociatedParts ignores both flags, which in Revit widen it to parts from further
    /// divisions.
    /// </summary>
    public static class PartUtils
    {
        public static void CreateParts(Document document, ICollection<ElementId> elementIdsToDivide)
        {
            foreach (ElementId id in elementIdsToDivide)
            {
                if (document.GetElement(id) == null)
                    throw new Exceptions.ArgumentException("The element cannot be divided into parts.", "elementIdsToDivide");
                Part.Create(document, id);
            }
        }

        public static ICollection<ElementId> GetAssociatedParts(Document document, ElementId elementId, bool includePartsWithAssociatedParts, bool includeAllChildren) =>
            document.m_elements.Values.OfType<Part>()
                .Where(p => p.GetSourceElementIds().Any(s => s.HostElementId == elementId))
                .Select(p => p.Id).ToList();
    }
}
