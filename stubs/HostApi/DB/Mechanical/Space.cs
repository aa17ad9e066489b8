// Stand-in for the host's Space.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
        internal Space() { }
    }
}
