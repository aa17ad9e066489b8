// Stand-in for the host's AnalyticalPanel.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class AnalyticalPanel : AnalyticalElement
    {
        internal AnalyticalPanel() { }
    }
}
