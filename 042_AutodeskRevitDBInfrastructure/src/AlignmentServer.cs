/*
 * Converts between stations and points on an Alignment3d. ValuesByStation turns a station into a
 * distance and then into a point. ValuesByPoint finds a point's distance and offset, turns that
 * distance into a station, and reuses ValuesByStation to get the closest point. Utilities
 * transforms carry points between the host's coordinates and the alignment's own.
 */
using Aec.AlignmentCLR;

namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// Answers an alignment's values by station or by point, in the host's project coordinates.
    /// </summary>
    internal static class AlignmentServer
    {
        internal static AlignmentServiceStatus ValuesByStation(Alignment3d alignment, Document document, double station, out XYZ point, out double distance)
        {
            distance = alignment.GetDistanceAtStation(station);
            Vec3d p = new Vec3d();
            StatusCode sc = alignment.GetPointAtDistance(distance, p, null);
            // The point is transformed and handed out even when the status is OutOfRange or
            // failed, so callers must check the returned status first.
            point = Utilities.PointTransformedIntoRevitCoordinates(document, p);
            if (sc == StatusCode.OutOfRange)
                return AlignmentServiceStatus.OutOfRange;
            return Utilities.Succeeded(sc, "ValuesByStation") ? AlignmentServiceStatus.Succeeded : AlignmentServiceStatus.Failed;
        }

        internal static AlignmentServiceStatus ValuesByPoint(Alignment3d alignment, Document document, XYZ point, out double offset, out XYZ closestPoint, out double station)
        {
            XYZ local = Utilities.PointTransformedIntoIWXCoordinates(document, point);
            StatusCode sc = alignment.GetDistanceAtPoint(new Vec3d(local.X, local.Y, local.Z), out double distance, out offset);
            station = alignment.GetStationAtDistance(distance);
            // closestPoint stays null when the point lookup fails. Otherwise the status comes from
            // ValuesByStation, OutOfRange included.
            closestPoint = null;
            if (!Utilities.Succeeded(sc, "ValuesByPoint"))
                return AlignmentServiceStatus.Failed;
            return ValuesByStation(alignment, document, station, out closestPoint, out _);
        }
    }
}
