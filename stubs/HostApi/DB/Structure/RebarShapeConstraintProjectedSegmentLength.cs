// Stand-in for the host's RebarShapeConstraintProjectedSegmentLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintProjectedSegmentLength : RebarShapeConstraintSegmentLength
    {
        public RebarShapeConstraintProjectedSegmentLength(ElementId paramId, UV direction, RebarShapeSegmentEndReferenceType ref0, RebarShapeSegmentEndReferenceType ref1) : base(paramId, ref0, ref1) { Direction = direction; }
        public UV Direction { get; }
    }
}
