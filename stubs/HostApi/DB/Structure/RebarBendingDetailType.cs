// Stand-in for the host's RebarBendingDetailType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarBendingDetailType : ElementType
    {
        internal RebarBendingDetailType() { }
    }
}
