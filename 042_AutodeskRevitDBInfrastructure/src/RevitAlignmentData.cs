/*
 * Builds the host-side form of an alignment from an AlignmentData. It reads the guid from the JSON
 * and loads the alignment scaled from metres to feet. It then walks the horizontal curves to make
 * matching 3D curves, plan curves at zero elevation and each curve's start point. PointAt samples
 * the alignment by distance and transforms the result into the host's coordinates.
 * GetDisplayedHorizontalCurveEndsData works on an alignment that is already loaded, for example by
 * GetScaledAlignment.
 */
using System;
using System.Collections.Generic;
using Aec.AlignmentCLR;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB.Infrastructure
{
    /// <summary>
    /// An alignment's data as the host model holds it: read from the alignment JSON (lengths in
    /// metres), scaled to the host's internal feet, with the plan and 3D geometry of its DirectShape.
    /// </summary>
    internal class RevitAlignmentData
    {
        /// <summary>
        /// One metre is 1/0.3048 ≈ 3.2808 feet, so a 100 m curve becomes about 328.08 feet.
        /// </summary>
        internal const double FeetPerMetre = 1 / 0.3048;

        internal RevitAlignmentData(Document doc, AlignmentData data)
        {
            JObject json = JObject.Parse(data.JSON);
            JSON = data.JSON;
            // A JSON without a guid stops construction with the host's ArgumentException;
            // malformed JSON already fails in JObject.Parse.
            GUID = (string)json["guid"] ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The alignment JSON has no guid.", "data");
            DisplayedStartDistance = data.DisplayedStartDistance;
            DisplayedEndDistance = data.DisplayedEndDistance;
            // The Alignment3d is disposed at the end of this block, so all geometry has to be
            // taken from it here.
            using (Alignment3d alignment = GetScaledAlignment(data.JSON))
            {
                Name = alignment.Name;
                Description = alignment.Description;
                // run is the distance at the current curve's start: curves 100 and 50 long start
                // at 0 and 100, and the second ends at 150.
                double run = 0;
                foreach (HCurve curve in alignment.HorizontalCurves)
                {
                    XYZ start = PointAt(doc, alignment, run), end = PointAt(doc, alignment, run + curve.Length);
                    // Arcs pass through the start, the end and the point at half the curve's
                    // length; every other curve type becomes a straight line between its ends.
                    XYZ middle = PointAt(doc, alignment, run + curve.Length / 2);
                    TypeCurves3d.Add(curve.Type == HCurveType.arc ? (Curve)Arc.Create(start, end, middle) : Line.CreateBound(start, end));
                    // The plan copies keep X and Y and set the elevation to 0.
                    XYZ s2 = new XYZ(start.X, start.Y, 0), e2 = new XYZ(end.X, end.Y, 0), m2 = new XYZ(middle.X, middle.Y, 0);
                    TypeCurves2d.Add(curve.Type == HCurveType.arc ? (Curve)Arc.Create(s2, e2, m2) : Line.CreateBound(s2, e2));
                    // Only each curve's start point is stored, so the end point of the last curve
                    // is in neither Points3d nor Points2d.
                    Points3d.Add(Point.Create(start));
                    Points2d.Add(Point.Create(s2));
                    run += curve.Length;
                }
            }
        }

        private static XYZ PointAt(Document doc, Alignment3d alignment, double distance)
        {
            Vec3d point = new Vec3d();
            alignment.GetPointAtDistance(distance, point, null);
            return Utilities.PointTransformedIntoRevitCoordinates(doc, point);
        }

        public string JSON { get; }
        public string GUID { get; }
        public string Name { get; }
        public string Description { get; }
        public double DisplayedStartDistance { get; }
        public double DisplayedEndDistance { get; }
        public List<Curve> TypeCurves3d { get; } = new List<Curve>();
        public List<Curve> TypeCurves2d { get; } = new List<Curve>();
        public List<Point> Points3d { get; } = new List<Point>();
        public List<Point> Points2d { get; } = new List<Point>();
        public Transform InstanceTrf => Transform.Identity;

        internal static Alignment3d GetScaledAlignment(string json) => Alignment3d.FromJSON(json, FeetPerMetre);

        /// <summary>The ends of the horizontal curves between two distances: station, point, and the curve types before and after.</summary>
        internal static IList<Tuple<double, Vec3d, HCurveType, HCurveType>> GetDisplayedHorizontalCurveEndsData(Alignment3d alignment, double startDistance, double endDistance)
        {
            var ends = new List<Tuple<double, Vec3d, HCurveType, HCurveType>>();
            foreach (var end in alignment.GetCurveEnds(startDistance, endDistance))
            {
                Vec3d point = new Vec3d();
                // end.Item1 is a distance along the alignment; it gives the point, and its station
                // is what the tuple records.
                alignment.GetPointAtDistance(end.Item1, point, null);
                ends.Add(Tuple.Create(alignment.GetStationAtDistance(end.Item1), point, end.Item2, end.Item3));
            }
            return ends;
        }
    }
}
