// Stand-in for the host's link types: a linked model's type, loaded or unloaded.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class RevitLinkType : ElementType
    {
        private bool m_loaded = true;

        public static IList<ElementId> GetLinks(Document document, bool includeNested, bool includeUnloaded) =>
            new FilteredElementCollector(document).OfClass(typeof(RevitLinkType)).Cast<RevitLinkType>()
                .Where(t => includeUnloaded || t.m_loaded).Select(t => t.Id).ToList();

        public static bool IsLoaded(Document document, ElementId typeId) => (document.GetElement(typeId) as RevitLinkType)?.m_loaded ?? false;

        public void Unload(object saveCoordinatesCallback) => m_loaded = false;
    }
}
