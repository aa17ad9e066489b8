// Stand-in for the host's RebarShapeConstraintChordLength.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintChordLength : RebarShapeConstraint
    {
        internal RebarShapeConstraintChordLength(ElementId paramId) : base(paramId) { }
    }
}
