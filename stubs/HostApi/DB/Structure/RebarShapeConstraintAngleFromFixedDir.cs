// Stand-in for the host's RebarShapeConstraintAngleFromFixedDir.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintAngleFromFixedDir : RebarShapeConstraint
    {
        public RebarShapeConstraintAngleFromFixedDir(ElementId paramId) : base(paramId) { }
    }
}
