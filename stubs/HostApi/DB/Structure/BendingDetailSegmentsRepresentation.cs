// Stand-in for the host's BendingDetailSegmentsRepresentation.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailSegmentsRepresentation { LocationLinesCentered, Offset, OffsetRepetition, RebarElevationUnfolding, Standard, Unfolded, UnfoldedToReality }
}
