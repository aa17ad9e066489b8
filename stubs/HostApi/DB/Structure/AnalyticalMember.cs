// Stand-in for the host's AnalyticalMember.

using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class AnalyticalMember : AnalyticalElement
    {
        internal AnalyticalMember() { }
    }
}
