// Stand-in for the host's AnalyticalPanel.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalPanel : AnalyticalSurfaceBase
    {
        internal AnalyticalPanel() { }
    }
}
