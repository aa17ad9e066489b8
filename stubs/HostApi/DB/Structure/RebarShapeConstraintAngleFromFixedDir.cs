// Stand-in for the host's RebarShapeConstraintAngleFromFixedDir.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintAngleFromFixedDir : RebarShapeConstraint
    {
        internal RebarShapeConstraintAngleFromFixedDir(ElementId paramId) : base(paramId) { }
    }
}
