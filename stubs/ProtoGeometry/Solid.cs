// Stand-in for the visual-programming host's geometry kernel: a convex solid of planar faces (a box,
// or a convex outline extruded), cut by planes, planar surfaces and curves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Solid : Topology
    {
        internal readonly List<List<Point>> m_faces;
        private readonly Point m_centroid;

        internal Solid(List<List<Point>> faces)
        {
            m_faces = faces;
            List<Point> vs = Distinct(faces.SelectMany(f => f));
            m_centroid = new Point(vs.Average(p => p.X), vs.Average(p => p.Y), vs.Average(p => p.Z));
        }

        /// <summary>The prism over a convex polygon.</summary>
        internal static Solid Prism(List<Point> bottom, Vector direction)
        {
            List<Point> top = bottom.Select(p => p.Add(direction)).ToList();
            var faces = new List<List<Point>> { bottom, top };
            for (int i = 0; i < bottom.Count; i++)
            {
                int j = (i + 1) % bottom.Count;
                faces.Add(new List<Point> { bottom[i], bottom[j], top[j], top[i] });
            }
            return new Solid(faces);
        }

        public override Vertex[] Vertices => Distinct(m_faces.SelectMany(f => f)).Select(p => new Vertex(p)).ToArray();

        /// <summary>With a plane or a planar surface: the planar pieces inside; with a curve: the segments inside.</summary>
        public override Geometry[] Intersect(Geometry other)
        {
            // Any other geometry, such as another solid, falls through to the base and throws;
            // ProtoGeometry intersects solids with solids too.
            if (other is Plane plane)
            {
                List<Point> section = Section(plane);
                return section == null ? new Geometry[0] : new Geometry[] { Surface.ByPerimeterPoints(section) };
            }
            if (other is Surface surface)
            {
                var pieces = new List<Geometry>();
                foreach (Surface face in surface.Explode().Cast<Surface>())
                {
                    // Each face is taken as flat, from its point and normal at parameter (0, 0);
                    // ProtoGeometry also intersects solids with curved surfaces.
                    List<Point> section = Section(Plane.ByOriginNormal(face.PointAtParameter(0, 0), face.NormalAtParameter(0, 0)));
                    if (section == null) continue;
                    List<Point> clipped = Clip(Surface.Polygon(face.m_outer), section);
                    if (clipped.Count >= 3 && Surface.Newell(clipped).Length > 1e-9) pieces.Add(Surface.ByPerimeterPoints(clipped));
                }
                return pieces.ToArray();
            }
            if (other is Curve curve)
            {
                var inside = new List<Geometry>();
                // A curved input comes back as straight chords between its 65 samples, each
                // clipped to the solid; ProtoGeometry returns pieces of the curve itself.
                List<Point> ps = curve.Samples().ToList();
                for (int i = 0; i + 1 < ps.Count; i++)
                {
                    Line piece = ClipSegment(ps[i], ps[i + 1]);
                    if (piece != null) inside.Add(piece);
                }
                return inside.ToArray();
            }
            return base.Intersect(other);
        }

        /// <summary>Outward face planes.</summary>
        private IEnumerable<Plane> FacePlanes()
        {
            foreach (List<Point> f in m_faces)
            {
                var p = new Plane(f[0], Surface.Newell(f));
                yield return p.Height(m_centroid) > 0 ? new Plane(f[0], p.Normal.Reverse()) : p;
            }
        }

        private Line ClipSegment(Point a, Point b)
        {
            double t0 = 0, t1 = 1;
            foreach (Plane p in FacePlanes())
            {
                double ha = p.Height(a), hb = p.Height(b);
                if (ha > Vector.Tolerance && hb > Vector.Tolerance) return null;
                if (ha > Vector.Tolerance) t0 = Math.Max(t0, ha / (ha - hb));
                else if (hb > Vector.Tolerance) t1 = Math.Min(t1, ha / (ha - hb));
            }
            if (t0 > t1) return null;
            Vector d = Vector.ByTwoPoints(a, b);
            Point s = a.Add(d.Scale(t0)), e = a.Add(d.Scale(t1));
            return s.IsAlmostEqualTo(e) ? null : new Line(s, e);
        }

        /// <summary>The convex polygon where the plane cuts the solid, or null.</summary>
        private List<Point> Section(Plane plane)
        {
            var ps = new List<Point>();
            foreach (List<Point> f in m_faces)
                for (int i = 0; i < f.Count; i++)
                {
                    Point a = f[i], b = f[(i + 1) % f.Count];
                    double ha = plane.Height(a), hb = plane.Height(b);
                    if (Math.Abs(ha) <= Vector.Tolerance) ps.Add(a);
                    else if (ha * hb < 0 && Math.Abs(hb) > Vector.Tolerance) ps.Add(a.Add(Vector.ByTwoPoints(a, b).Scale(ha / (ha - hb))));
                }
            ps = Distinct(ps);
            if (ps.Count < 3) return null;
            var c = new Point(ps.Average(p => p.X), ps.Average(p => p.Y), ps.Average(p => p.Z));
            Vector x = Vector.ByTwoPoints(c, ps[0]).Normalized(), y = plane.Normal.Cross(x);
            List<Point> ordered = ps.OrderBy(p => Math.Atan2(Vector.ByTwoPoints(c, p).Dot(y), Vector.ByTwoPoints(c, p).Dot(x))).ToList();
            return Surface.Newell(ordered).Length > 1e-9 ? ordered : null;
        }

        /// <summary>Sutherland-Hodgman: the polygon cut to a convex polygon in its plane.</summary>
        private static List<Point> Clip(List<Point> subject, List<Point> convex)
        {
            Vector n = Surface.Newell(convex).Normalized();
            var c = new Point(convex.Average(p => p.X), convex.Average(p => p.Y), convex.Average(p => p.Z));
            List<Point> output = subject;
            for (int i = 0; i < convex.Count && output.Count > 0; i++)
            {
                Point a = convex[i], b = convex[(i + 1) % convex.Count];
                Vector m = n.Cross(Vector.ByTwoPoints(a, b));
                if (Vector.ByTwoPoints(a, c).Dot(m) < 0) m = m.Reverse();
                Func<Point, double> side = p => Vector.ByTwoPoints(a, p).Dot(m);
                List<Point> input = output;
                output = new List<Point>();
                for (int k = 0; k < input.Count; k++)
                {
                    Point cur = input[k], prev = input[(k + input.Count - 1) % input.Count];
                    double sc = side(cur), sp = side(prev);
                    if (sc >= -1e-9)
                    {
                        if (sp < -1e-9) output.Add(prev.Add(Vector.ByTwoPoints(prev, cur).Scale(sp / (sp - sc))));
                        output.Add(cur);
                    }
                    else if (sp >= -1e-9) output.Add(prev.Add(Vector.ByTwoPoints(prev, cur).Scale(sp / (sp - sc))));
                }
            }
            return Distinct(output);
        }

        private static List<Point> Distinct(IEnumerable<Point> points)
        {
            var ps = new List<Point>();
            foreach (Point p in points) if (!ps.Any(q => q.IsAlmostEqualTo(p))) ps.Add(p);
            return ps;
        }

        internal override Geometry Map(Affine t) => new Solid(m_faces.Select(f => f.Select(t.Apply).ToList()).ToList());

        internal override IEnumerable<Point> Samples() => m_faces.SelectMany(f => f);

        public override string ToString() => "Solid(Faces = " + m_faces.Count + ")";
    }

    /// <summary>An axis-aligned box.</summary>
    public class Cuboid : Solid
    {
        internal Cuboid(Point min, Point max) : base(Prism(new List<Point>
            {
                min, new Point(max.X, min.Y, min.Z), new Point(max.X, max.Y, min.Z), new Point(min.X, max.Y, min.Z)
            }, new Vector(0, 0, max.Z - min.Z)).m_faces) { }
    }
}
