// Stand-in for the host's AnalyticalOpening.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class AnalyticalOpening : AnalyticalElement
    {
        internal AnalyticalOpening() { }
    }
}
