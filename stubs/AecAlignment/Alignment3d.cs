// Stand-in for the alignment kernel's 3D alignment: horizontal lines and arcs with a vertical
// profile, read from JSON:
//   {"name":..., "description":..., "startStation":0,
//    "horizontal":[{"type":"line","start":[x,y],"end":[x,y]},
//                  {"type":"arc","start":[x,y],"end":[x,y],"center":[x,y],"clockwise":false}],
//    "vertical":[[distance, elevation], ...]}
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Aec.AlignmentCLR
{
    public class Alignment3d : IDisposable
    {
        private readonly List<HCurve> m_curves = new List<HCurve>();

        private Alignment3d() { }

        public string Name { get; private set; } = "";
        public string Description { get; private set; } = "";
        public double StartStation { get; private set; }
        public VerticalAlignment Vertical { get; private set; }
        public IList<HCurve> HorizontalCurves => m_curves.ToList();
        public double Length => m_curves.Sum(c => c.Length);

        /// <summary>Reads an alignment from its JSON, with every length multiplied by scale.</summary>
        public static Alignment3d FromJSON(string json, double scale)
        {
            JObject o = JObject.Parse(json);
            var a = new Alignment3d
            {
                Name = (string)o["name"] ?? "",
                Description = (string)o["description"] ?? "",
                StartStation = ((double?)o["startStation"] ?? 0) * scale,
            };
            foreach (JObject c in (JArray)o["horizontal"] ?? new JArray())
            {
                double[] s = c["start"].Select(v => (double)v * scale).ToArray(), e = c["end"].Select(v => (double)v * scale).ToArray();
                double[] m = c["center"]?.Select(v => (double)v * scale).ToArray() ?? new double[2];
                var type = (string)c["type"] == "arc" ? HCurveType.arc : HCurveType.line;
                a.m_curves.Add(new HCurve(type, s[0], s[1], e[0], e[1], m[0], m[1], (bool?)c["clockwise"] ?? false));
            }
            if (o["vertical"] is JArray v && v.Count > 1)
            {
                a.Vertical = new VerticalAlignment();
                foreach (JArray p in v) a.Vertical.m_points.Add(new[] { (double)p[0] * scale, (double)p[1] * scale });
            }
            if (a.m_curves.Count == 0)
                throw new ArgumentException("The alignment has no horizontal curves.", nameof(json));
            return a;
        }

        public double GetDistanceAtStation(double station) => station - StartStation;
        public double GetStationAtDistance(double distance) => StartStation + distance;

        /// <summary>The point (with the profile's elevation) and plan tangent at a distance; tangent may be null.</summary>
        public StatusCode GetPointAtDistance(double distance, Vec3d point, Vec3d tangent)
        {
            StatusCode sc = distance < -1e-9 || distance > Length + 1e-9 ? StatusCode.OutOfRange : StatusCode.Ok;
            double d = Math.Max(0, Math.Min(Length, distance));
            foreach (HCurve c in m_curves)
            {
                if (d <= c.Length + 1e-12 || c == m_curves[m_curves.Count - 1])
                {
                    c.At(Math.Min(d, c.Length), out double x, out double y, out double tx, out double ty);
                    point.X = x; point.Y = y; point.Z = Vertical?.GetElevationAtDistance(distance) ?? 0;
                    if (tangent != null) { tangent.X = tx; tangent.Y = ty; tangent.Z = 0; }
                    return sc;
                }
                d -= c.Length;
            }
            return StatusCode.InvalidInput;
        }

        /// <summary>The distance along the alignment of the plan point closest to (x, y), and the offset to it.</summary>
        public StatusCode GetDistanceAtPoint(Vec3d point, out double distance, out double offset)
        {
            distance = 0; offset = double.MaxValue;
            double run = 0;
            foreach (HCurve c in m_curves)
            {
                double s = c.Closest(point.X, point.Y);
                c.At(s, out double x, out double y, out _, out _);
                double o = Math.Sqrt((x - point.X) * (x - point.X) + (y - point.Y) * (y - point.Y));
                if (o < offset) { offset = o; distance = run + s; }
                run += c.Length;
            }
            return StatusCode.Ok;
        }

        /// <summary>The curve types met at the ends of each horizontal curve between two distances.</summary>
        public IList<Tuple<double, HCurveType, HCurveType>> GetCurveEnds(double startDistance, double endDistance)
        {
            var ends = new List<Tuple<double, HCurveType, HCurveType>>();
            double run = 0;
            for (int i = 0; i <= m_curves.Count; i++)
            {
                if (run >= startDistance - 1e-9 && run <= endDistance + 1e-9)
                    ends.Add(Tuple.Create(run, i == 0 ? HCurveType.unknown : m_curves[i - 1].Type, i == m_curves.Count ? HCurveType.unknown : m_curves[i].Type));
                if (i < m_curves.Count) run += m_curves[i].Length;
            }
            return ends;
        }

        public static bool succeeded(StatusCode sc) => sc == StatusCode.Ok || sc == StatusCode.Warning;
        public static bool warning(StatusCode sc) => sc == StatusCode.Warning;

        /// <summary>The plan vector at right angles to v (turned a quarter to the left).</summary>
        public static Vec3d GetPerpendicular(Vec3d v) => new Vec3d(-v.Y, v.X, 0);

        public void Dispose() { }
    }
}
