// Stand-in for the host's RebarShapeConstraintSegmentLength: the length of one segment, measured
// between its straight ends.

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeConstraintSegmentLength : RebarShapeConstraint
    {
        internal RebarShapeConstraintSegmentLength(ElementId paramId, int segment) : base(paramId) { Segment = segment; }
        internal int Segment { get; }
        public RebarShapeSegmentEndReferenceType GetSegmentEndReferenceType(int end) => RebarShapeSegmentEndReferenceType.Straight;
    }
}
