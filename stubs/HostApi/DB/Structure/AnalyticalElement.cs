// Stand-in for the host's AnalyticalElement.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalElement : Element
    {
        internal AnalyticalElement() { }
    }
}
