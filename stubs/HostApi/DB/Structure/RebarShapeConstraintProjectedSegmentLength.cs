// Stand-in for the host's RebarShapeConstraintProjectedSegmentLength: a segment's length measured along a direction.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintProjectedSegmentLength : RebarShapeConstraint
    {
        internal RebarShapeConstraintProjectedSegmentLength(ElementId paramId, UV direction) : base(paramId) { Direction = direction; }
        public UV Direction { get; }
        public RebarShapeSegmentEndReferenceType GetSegmentEndReferenceType(int end) => RebarShapeSegmentEndReferenceType.Straight;
    }
}
