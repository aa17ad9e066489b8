// Stand-in for the host's AnalyticalOpening.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalOpening : AnalyticalSurfaceBase
    {
        internal AnalyticalOpening() { }
    }
}
