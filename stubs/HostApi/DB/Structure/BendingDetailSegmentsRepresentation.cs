// Stand-in for the host's BendingDetailSegmentsRepresentation.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailSegmentsRepresentation { Standard, Unfolded, Offset, LocationLinesCentered }
}
