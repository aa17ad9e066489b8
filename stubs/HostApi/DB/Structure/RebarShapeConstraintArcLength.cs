// Stand-in for the host's RebarShapeConstraintArcLength.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintArcLength : RebarShapeConstraint
    {
        internal RebarShapeConstraintArcLength(ElementId paramId) : base(paramId) { }
    }
}
