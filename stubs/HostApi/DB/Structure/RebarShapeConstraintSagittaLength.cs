// Stand-in for the host's RebarShapeConstraintSagittaLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintSagittaLength : RebarShapeConstraint
    {
        public RebarShapeConstraintSagittaLength(ElementId paramId) : base(paramId) { }
    }
}
