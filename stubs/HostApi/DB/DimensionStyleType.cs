// Stand-in for the host's DimensionStyleType.

namespace Autodesk.Revit.DB
{
    public enum DimensionStyleType { Linear, Angular, Radial, ArcLength, SpotElevation, SpotCoordinate, SpotSlope, Diameter, LinearFixed, AlignmentStationLabel }
}
