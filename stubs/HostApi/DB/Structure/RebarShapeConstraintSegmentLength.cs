// Stand-in for the host's RebarShapeConstraintSegmentLength.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraintSegmentLength : RebarShapeConstraint
    {
        private readonly RebarShapeSegmentEndReferenceType m_ref0, m_ref1;
        public RebarShapeConstraintSegmentLength(ElementId paramId, RebarShapeSegmentEndReferenceType ref0, RebarShapeSegmentEndReferenceType ref1) : base(paramId) { m_ref0 = ref0; m_ref1 = ref1; }
        /// <summary>
        /// Any end but 0 reads end 1 here; Revit rejects others.
        /// </summary>
        public RebarShapeSegmentEndReferenceType GetSegmentEndReferenceType(int end) => end == 0 ? m_ref0 : m_ref1;
    }
}
