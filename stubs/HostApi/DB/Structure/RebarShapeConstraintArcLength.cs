// Stand-in for the host's RebarShapeConstraintArcLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintArcLength : RebarShapeConstraint
    {
        public RebarShapeConstraintArcLength(ElementId paramId) : base(paramId) { }
    }
}
