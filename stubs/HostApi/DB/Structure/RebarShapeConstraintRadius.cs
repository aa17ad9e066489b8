// Stand-in for the host's RebarShapeConstraintRadius.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintRadius : RebarShapeConstraint
    {
        internal RebarShapeConstraintRadius(ElementId paramId) : base(paramId) { }
    }
}
