// Stand-in for the host's RebarShapeConstraintDiameter.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintDiameter : RebarShapeConstraint
    {
        internal RebarShapeConstraintDiameter(ElementId paramId) : base(paramId) { }
    }
}
