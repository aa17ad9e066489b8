// Stand-in for the host's RebarShapeConstraintChordLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintChordLength : RebarShapeConstraint
    {
        public RebarShapeConstraintChordLength(ElementId paramId) : base(paramId) { }
    }
}
