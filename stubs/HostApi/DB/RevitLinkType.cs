// Stand-in for the host's RevitLinkType.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class RevitLinkType : ElementType
    {
        internal RevitLinkType() { }

        public bool IsLoaded() => LinkedFileStatus == LinkedFileStatus.Loaded;
        public LinkedFileStatus LinkedFileStatus { get; internal set; } = LinkedFileStatus.Loaded;

        public static bool IsLoaded(Document document, ElementId typeId) => (document.GetElement(typeId) as RevitLinkType)?.IsLoaded() ?? false;

        /// <summary>The link types of a document (the stand-in's links are all top-level and not nested).</summary>
        public static IList<ElementId> GetLinks(Document document, bool topLevelOnly, bool includeNested) =>
            document.m_elements.Values.OfType<RevitLinkType>().Select(t => t.Id).ToList();

        public void Unload(object saveCoordinates)
        {
            LinkedFileStatus = LinkedFileStatus.Unloaded;
            Document.MarkModified(Id);
        }
    }
}
