// Stand-in for the host's RebarShapeConstraintDiameter.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintDiameter : RebarShapeConstraint
    {
        public RebarShapeConstraintDiameter(ElementId paramId) : base(paramId) { }
    }
}
