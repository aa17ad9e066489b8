// Stand-in for the host's RebarShapeConstraintRadius.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintRadius : RebarShapeConstraint
    {
        public RebarShapeConstraintRadius(ElementId paramId) : base(paramId) { }
    }
}
