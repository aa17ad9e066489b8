// Stand-in for the host's FloorType.

namespace Autodesk.Revit.DB
{
    public partial class FloorType : HostObjAttributes
    {
        internal FloorType() { }
    }
}
