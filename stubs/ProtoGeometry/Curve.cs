// Stand-in for the visual-programming host's geometry kernel: a curve over the parameter 0..1.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class Curve : Geometry
    {
        internal const int SampleCount = 64;

        public abstract Point PointAtParameter(double param);
        public abstract double Length { get; }
        public abstract Curve Reverse();

        /// <summary>The piece between two parameters; lines and arcs also take parameters beyond 0..1.</summary>
        internal virtual Curve Piece(double from, double to) =>
            throw new NotSupportedException(GetType().Name + " cannot be cut or extended in this geometry kernel.");

        public Point StartPoint => PointAtParameter(0);
        public Point EndPoint => PointAtParameter(1);
        public virtual bool IsClosed => StartPoint.IsAlmostEqualTo(EndPoint);

        public virtual Vector TangentAtParameter(double param)
        {
            const double h = 1e-6;
            double a = Math.Max(0, param - h), b = Math.Min(1, param + h);
            return Vector.ByTwoPoints(PointAtParameter(a), PointAtParameter(b)).Normalized();
        }

        /// <summary>The binormal of the curve at the parameter; the up direction for straight curves.</summary>
        internal virtual Vector Binormal(double param)
        {
            Vector t = TangentAtParameter(param);
            Vector up = Math.Abs(t.Z) < 1 - 1e-9 ? Vector.ZAxis() : Vector.XAxis();
            return up.Subtract(t.Scale(up.Dot(t))).Normalized();
        }

        /// <summary>X: curve normal, Y: tangent, Z: binormal, at the point of the parameter.</summary>
        public CoordinateSystem CoordinateSystemAtParameter(double param)
        {
            Vector t = TangentAtParameter(param), b = Binormal(param);
            return new CoordinateSystem(PointAtParameter(param), t.Cross(b), t, b);
        }

        public Curve ExtendStart(double distance) => Piece(-distance / Length, 1);
        public Curve ExtendEnd(double distance) => Piece(0, 1 + distance / Length);

        /// <summary>
        /// No curve type overrides this in this stub, so every curve throws here; ProtoGeometry
        /// offsets planar curves.
        /// </summary>
        public virtual Curve Offset(double distance) =>
            throw new NotSupportedException(GetType().Name + " cannot be offset in this geometry kernel.");

        public Curve[] SplitByParameter(double[] parameters)
        {
            var cuts = new List<double> { 0 };
            cuts.AddRange(parameters.Where(p => p > 0 && p < 1).OrderBy(p => p));
            cuts.Add(1);
            var pieces = new List<Curve>();
            for (int i = 0; i + 1 < cuts.Count; i++) pieces.Add(Piece(cuts[i], cuts[i + 1]));
            return pieces.ToArray();
        }

        /// <summary>Sampled search refined by bisection; lines answer exactly.</summary>
        public override Point ClosestPointTo(Point point)
        {
            // The result is approximate, from 65 samples refined by 40 halvings; ProtoGeometry's
            // kernel computes the closest point on the curve itself.
            double best = 0, bestD = double.MaxValue;
            for (int i = 0; i <= SampleCount; i++)
            {
                double d = point.DistanceTo(PointAtParameter((double)i / SampleCount));
                if (d < bestD) { bestD = d; best = (double)i / SampleCount; }
            }
            double step = 1.0 / SampleCount;
            for (int k = 0; k < 40; k++)
            {
                step /= 2;
                foreach (double c in new[] { best - step, best + step })
                {
                    if (c < 0 || c > 1) continue;
                    double d = point.DistanceTo(PointAtParameter(c));
                    if (d < bestD) { bestD = d; best = c; }
                }
            }
            return PointAtParameter(best);
        }

        /// <summary>Same kind of curve through the same points at the same parameters.</summary>
        public bool IsAlmostEqualTo(Curve other) =>
            other != null && other.GetType() == GetType() &&
            Enumerable.Range(0, 9).All(i => PointAtParameter(i / 8.0).IsAlmostEqualTo(other.PointAtParameter(i / 8.0)));

        /// <summary>Points where this curve crosses a plane or a line.</summary>
        public override Geometry[] Intersect(Geometry other)
        {
            // Only planes, and lines against lines, are handled; any other pair throws through the
            // base, while ProtoGeometry also intersects curves with surfaces, solids and other
            // curves.
            var found = new List<Point>();
            if (other is Plane plane)
            {
                Point prev = PointAtParameter(0);
                double hPrev = plane.Height(prev);
                if (Math.Abs(hPrev) <= Vector.Tolerance) found.Add(prev);
                for (int i = 1; i <= SampleCount; i++)
                {
                    Point p = PointAtParameter((double)i / SampleCount);
                    double h = plane.Height(p);
                    if (Math.Abs(h) <= Vector.Tolerance) found.Add(p);
                    else if (hPrev * h < 0 && Math.Abs(hPrev) > Vector.Tolerance)
                        found.Add(prev.Add(Vector.ByTwoPoints(prev, p).Scale(hPrev / (hPrev - h))));
                    prev = p; hPrev = h;
                }
            }
            else if (other is Line line && this is Line self)
            {
                Point p = self.CrossingPoint(line);
                if (p != null) found.Add(p);
            }
            else return base.Intersect(other);
            return found.Where((p, i) => !found.Take(i).Any(q => q.IsAlmostEqualTo(p))).Cast<Geometry>().ToArray();
        }

        /// <summary>Parallel projection onto a plane along a direction; lines only.</summary>
        public Geometry[] Project(Geometry baseGeometry, Vector projectionDirection)
        {
            // ProtoGeometry also projects other kinds of curve, and onto geometry other than
            // planes.
            if (!(this is Line) || !(baseGeometry is Plane plane))
                throw new NotSupportedException("Only lines are projected onto planes in this geometry kernel.");
            return new Geometry[] { Map(Affine.Projection(plane, projectionDirection)) };
        }

        /// <summary>The solid swept by a closed convex outline along the direction.</summary>
        public Solid ExtrudeAsSolid(Vector direction)
        {
            if (!IsClosed) throw new ArgumentException("Only a closed curve bounds a solid.");
            return Solid.Prism(Surface.Polygon(this is PolyCurve pc ? pc.Curves() : new[] { this }), direction);
        }

        internal override IEnumerable<Point> Samples() => Enumerable.Range(0, SampleCount + 1).Select(i => PointAtParameter((double)i / SampleCount));
    }
}
