// Stand-in for the host's FloorType.

namespace Autodesk.Revit.DB
{
    public class FloorType : HostObjAttributes
    {
        internal FloorType() { }
    }
}
