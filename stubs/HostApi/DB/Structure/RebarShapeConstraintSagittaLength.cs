// Stand-in for the host's RebarShapeConstraintSagittaLength.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintSagittaLength : RebarShapeConstraint
    {
        internal RebarShapeConstraintSagittaLength(ElementId paramId) : base(paramId) { }
    }
}
