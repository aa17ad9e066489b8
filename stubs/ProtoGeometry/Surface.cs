// Stand-in for the visual-programming host's geometry kernel: a planar surface bounded by one loop
// of curves, with loops of holes. Parameters u and v run over the loop's extent along the surface's
// U direction (up its slope, or X when it lies flat) and V direction (normal x U).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Surface : Topology
    {
        internal readonly List<Curve> m_outer;
        internal readonly List<List<Curve>> m_holes;
        private readonly Vector m_normal, m_u, m_v;
        private readonly Point m_origin;
        private readonly double m_u0, m_u1, m_v0, m_v1;

        internal Surface(IEnumerable<Curve> outer, IEnumerable<List<Curve>> holes)
        {
            m_outer = outer.ToList();
            m_holes = holes.ToList();
            List<Point> poly = Polygon(m_outer);
            Vector newell = Newell(poly);
            if (newell.Length < 1e-12) throw new ArgumentException("The boundary encloses no area.");
            m_normal = newell.Normalized();
            Vector up = Vector.ZAxis().Subtract(m_normal.Scale(m_normal.Z));
            m_u = up.Length > 1e-9 ? up.Normalized() : Vector.XAxis();
            m_v = m_normal.Cross(m_u);
            m_origin = poly[0];
            m_u0 = poly.Min(p => Vector.ByTwoPoints(m_origin, p).Dot(m_u)); m_u1 = poly.Max(p => Vector.ByTwoPoints(m_origin, p).Dot(m_u));
            m_v0 = poly.Min(p => Vector.ByTwoPoints(m_origin, p).Dot(m_v)); m_v1 = poly.Max(p => Vector.ByTwoPoints(m_origin, p).Dot(m_v));
        }

        /// <summary>The region inside a closed curve (a polycurve, or one closed curve such as a circle).</summary>
        public static Surface ByPatch(Curve closedCurve)
        {
            if (closedCurve == null || !closedCurve.IsClosed) throw new ArgumentException("The curve is not closed.");
            return new Surface(closedCurve is PolyCurve pc ? pc.Curves() : new[] { closedCurve }, new List<List<Curve>>());
        }

        public static Surface ByPerimeterPoints(IEnumerable<Point> points)
        {
            List<Point> ps = points.ToList();
            if (ps.Count < 3) throw new ArgumentException("A perimeter needs three points at least.");
            return new Surface(ps.Select((p, i) => (Curve)Line.ByStartPointEndPoint(p, ps[(i + 1) % ps.Count])), new List<List<Curve>>());
        }

        /// <summary>The ruled surface between two lines.</summary>
        public static Surface ByLoft(IEnumerable<Curve> crossSections)
        {
            List<Curve> cs = crossSections.ToList();
            // Dynamo's Surface.ByLoft lofts through any number of cross-section curves of any
            // kind, but this stub takes exactly two lines and throws NotSupportedException for
            // anything else.
            if (cs.Count != 2 || !(cs[0] is Line) || !(cs[1] is Line))
                throw new NotSupportedException("Only two lines are lofted in this geometry kernel.");
            return ByPerimeterPoints(new[] { cs[0].StartPoint, cs[0].EndPoint, cs[1].EndPoint, cs[1].StartPoint });
        }

        /// <summary>
        /// Curves other than lines are measured by their sampled polygon, so a circle's area here
        /// comes out slightly below the exact area Dynamo gives.
        /// </summary>
        public virtual double Area => Math.Abs(Newell(Polygon(m_outer)).Length) / 2 - m_holes.Sum(h => Newell(Polygon(h)).Length / 2);
        public virtual double Perimeter => PerimeterCurves().Sum(c => c.Length);
        public virtual Curve[] PerimeterCurves() => m_outer.Concat(m_holes.SelectMany(h => h)).ToArray();

        public override Vertex[] Vertices
        {
            get
            {
                var ps = new List<Point>();
                foreach (Curve c in PerimeterCurves()) if (!ps.Any(p => p.IsAlmostEqualTo(c.StartPoint))) ps.Add(c.StartPoint);
                return ps.Select(p => new Vertex(p)).ToArray();
            }
        }

        /// <summary>
        /// u and v are ignored because every surface of this stub is planar, whereas Dynamo gives
        /// the normal at that point of a possibly curved surface.
        /// </summary>
        public Vector NormalAtParameter(double u, double v) => m_normal;
        public Vector NormalAtPoint(Point point) => m_normal;
        public Vector TangentAtUParameter(double u, double v) => m_u;
        public Vector TangentAtVParameter(double u, double v) => m_v;

        public Point PointAtParameter(double u, double v) =>
            m_origin.Add(m_u.Scale(m_u0 + u * (m_u1 - m_u0))).Add(m_v.Scale(m_v0 + v * (m_v1 - m_v0)));

        public CoordinateSystem CoordinateSystemAtParameter(double u, double v) => new CoordinateSystem(PointAtParameter(u, v), m_u, m_v, m_normal);

        /// <summary>The surface with the given surfaces cut out as holes; each must lie inside it.</summary>
        public Surface Difference(IEnumerable<Surface> others)
        {
            var holes = new List<List<Curve>>(m_holes);
            foreach (Surface other in others)
            {
                // Dynamo's Surface.Difference subtracts any overlapping surfaces, but this stub
                // cuts out only coplanar surfaces whose outer loop lies inside this one's outer
                // loop (its holes ignored) and throws NotSupportedException otherwise.
                if (!Polygon(other.m_outer).All(p => Math.Abs(Vector.ByTwoPoints(m_origin, p).Dot(m_normal)) <= 1e-6 && Inside(p, true)))
                    throw new NotSupportedException("Only surfaces lying inside this one are cut out in this geometry kernel.");
                holes.Add(other.m_outer);
            }
            return new Surface(m_outer, holes);
        }

        public override Point ClosestPointTo(Point point)
        {
            Point onPlane = point.Add(m_normal.Scale(-Vector.ByTwoPoints(m_origin, point).Dot(m_normal)));
            if (Inside(onPlane, false)) return onPlane;
            return PerimeterCurves().Select(c => c.ClosestPointTo(point)).OrderBy(p => p.DistanceTo(point)).First();
        }

        /// <summary>Inside the outer loop and outside every hole (holes ignored on request).</summary>
        internal bool Inside(Point p, bool ignoreHoles) =>
            InLoop(Polygon(m_outer), p) && (ignoreHoles || !m_holes.Any(h => InLoop(Polygon(h), p)));

        private bool InLoop(List<Point> poly, Point p)
        {
            double pu = Vector.ByTwoPoints(m_origin, p).Dot(m_u), pv = Vector.ByTwoPoints(m_origin, p).Dot(m_v);
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                double ui = Vector.ByTwoPoints(m_origin, poly[i]).Dot(m_u), vi = Vector.ByTwoPoints(m_origin, poly[i]).Dot(m_v);
                double uj = Vector.ByTwoPoints(m_origin, poly[j]).Dot(m_u), vj = Vector.ByTwoPoints(m_origin, poly[j]).Dot(m_v);
                if (new Line(poly[j], poly[i]).ClosestPointTo(p).IsAlmostEqualTo(p)) return true;
                if ((vi > pv) != (vj > pv) && pu < (uj - ui) * (pv - vi) / (vj - vi) + ui) inside = !inside;
            }
            return inside;
        }

        /// <summary>The loop as points: line starts, and samples along other curves.</summary>
        internal static List<Point> Polygon(IEnumerable<Curve> loop)
        {
            var ps = new List<Point>();
            foreach (Curve c in loop)
            {
                if (c is Line) ps.Add(c.StartPoint);
                else for (int i = 0; i < Curve.SampleCount; i++) ps.Add(c.PointAtParameter((double)i / Curve.SampleCount));
            }
            return ps;
        }

        /// <summary>Twice the signed area vector of a planar polygon.</summary>
        internal static Vector Newell(List<Point> poly)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < poly.Count; i++)
            {
                Point a = poly[i], b = poly[(i + 1) % poly.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z); y += (a.Z - b.Z) * (a.X + b.X); z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new Vector(x, y, z);
        }

        internal override Geometry Map(Affine t) =>
            new Surface(m_outer.Select(c => (Curve)c.Map(t)), m_holes.Select(h => h.Select(c => (Curve)c.Map(t)).ToList()));

        internal override IEnumerable<Point> Samples() => Polygon(m_outer).Concat(m_holes.SelectMany(Polygon));

        public override string ToString() => FormattableString.Invariant($"Surface(Area = {Area:0.000})");
    }

    /// <summary>Surfaces of free form; the node libraries only tell them apart.</summary>
    public class NurbsSurface : Surface
    {
        internal NurbsSurface(IEnumerable<Curve> outer) : base(outer, new List<List<Curve>>()) { }
    }
}
