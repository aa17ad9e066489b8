// Stand-in for the host's RebarShapeSegmentEndReferenceType.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarShapeSegmentEndReferenceType { Straight, Exterior }
}
