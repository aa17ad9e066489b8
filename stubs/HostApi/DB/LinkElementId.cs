// Stand-in for the host's LinkElementId: an element of this document (no linked models here).
namespace Autodesk.Revit.DB
{
    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId) { HostElementId = hostElementId; }

        public ElementId HostElementId { get; }
        public ElementId LinkInstanceId => ElementId.InvalidElementId;
        public ElementId LinkedElementId => ElementId.InvalidElementId;
    }
}
