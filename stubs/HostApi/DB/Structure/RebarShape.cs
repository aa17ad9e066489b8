// Stand-in for the host's RebarShape.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShape : Element
    {
        internal RebarShape() { }
    }
}
