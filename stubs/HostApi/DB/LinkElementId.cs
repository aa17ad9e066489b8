// Stand-in for the host's LinkElementId.

namespace Autodesk.Revit.DB
{
    public class LinkElementId
    {
        public LinkElementId(ElementId hostElementId) { HostElementId = hostElementId; }
        public ElementId HostElementId { get; }
        public ElementId LinkedElementId => ElementId.InvalidElementId;
        public ElementId LinkInstanceId => ElementId.InvalidElementId;
    }
}
