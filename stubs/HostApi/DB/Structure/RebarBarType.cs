// Stand-in for the host's RebarBarType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarBarType : ElementType
    {
        internal RebarBarType() { }
    }
}
