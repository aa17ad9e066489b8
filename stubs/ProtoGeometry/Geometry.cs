// Stand-in for the visual-programming host's geometry kernel: the base of every geometry, with the
// rigid moves (translate, rotate, mirror, change of frame) done by one affine map per kind.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public abstract class Geometry : IDisposable
    {
        internal abstract Geometry Map(Affine t);

        /// <summary>Points on the geometry, dense enough for its bounding box.</summary>
        internal abstract IEnumerable<Point> Samples();

        public virtual Point ClosestPointTo(Point point) =>
            throw new NotSupportedException(GetType().Name + " has no closest point in this geometry kernel.");

        public virtual Geometry[] Intersect(Geometry other) =>
            throw new NotSupportedException(GetType().Name + " does not intersect " + other?.GetType().Name + " in this geometry kernel.");

        public bool DoesIntersect(Geometry other) => Intersect(other).Length > 0;

        public virtual Geometry[] Explode() => new Geometry[] { this };

        public BoundingBox BoundingBox
        {
            get
            {
                List<Point> ps = Samples().ToList();
                return new BoundingBox(
                    new Point(ps.Min(p => p.X), ps.Min(p => p.Y), ps.Min(p => p.Z)),
                    new Point(ps.Max(p => p.X), ps.Max(p => p.Y), ps.Max(p => p.Z)));
            }
        }

        public Geometry Translate(double x, double y, double z) => Map(Affine.Translation(new Vector(x, y, z)));

        public Geometry Translate(Vector direction, double distance) => Map(Affine.Translation(direction.Normalized().Scale(distance)));

        /// <summary>Rotates about the axis through origin by degrees.</summary>
        public Geometry Rotate(Point origin, Vector axis, double degrees) => Map(Affine.Rotation(origin, axis, degrees));

        public Geometry Mirror(Plane mirrorPlane) => Map(Affine.Mirror(mirrorPlane));

        /// <summary>Moves the geometry so that it stands to <paramref name="toCoordinateSystem"/> as it stood to <paramref name="fromCoordinateSystem"/>.</summary>
        public Geometry Transform(CoordinateSystem fromCoordinateSystem, CoordinateSystem toCoordinateSystem) =>
            Map(Affine.FromFrame(toCoordinateSystem).Then(Affine.ToFrame(fromCoordinateSystem)));

        public void Dispose() { }
    }

    /// <summary>p ↦ M·p + T, with M given by the images of the three unit axes.</summary>
    internal sealed class Affine
    {
        private readonly Vector m_x, m_y, m_z, m_t;

        private Affine(Vector x, Vector y, Vector z, Vector t) { m_x = x; m_y = y; m_z = z; m_t = t; }

        internal Vector ApplyVector(Vector v) => m_x.Scale(v.X).Add(m_y.Scale(v.Y)).Add(m_z.Scale(v.Z));
        internal Point Apply(Point p) { Vector v = ApplyVector(p.AsVector()).Add(m_t); return new Point(v.X, v.Y, v.Z); }

        /// <summary>This map after <paramref name="first"/>.</summary>
        internal Affine Then(Affine first) =>
            new Affine(ApplyVector(first.m_x), ApplyVector(first.m_y), ApplyVector(first.m_z), ApplyVector(first.m_t).Add(m_t));

        internal static Affine Translation(Vector t) => new Affine(Vector.XAxis(), Vector.YAxis(), Vector.ZAxis(), t);

        internal static Affine Rotation(Point origin, Vector axis, double degrees)
        {
            Vector k = axis.Normalized();
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            Func<Vector, Vector> rot = v => v.Scale(c).Add(k.Cross(v).Scale(s)).Add(k.Scale(k.Dot(v) * (1 - c)));
            Vector o = origin.AsVector();
            return new Affine(rot(Vector.XAxis()), rot(Vector.YAxis()), rot(Vector.ZAxis()), o.Subtract(rot(o)));
        }

        internal static Affine Mirror(Plane plane)
        {
            Vector n = plane.Normal.Normalized();
            Func<Vector, Vector> refl = v => v.Subtract(n.Scale(2 * n.Dot(v)));
            Vector o = plane.Origin.AsVector();
            return new Affine(refl(Vector.XAxis()), refl(Vector.YAxis()), refl(Vector.ZAxis()), o.Subtract(refl(o)));
        }

        /// <summary>Along <paramref name="direction"/> onto the plane.</summary>
        internal static Affine Projection(Plane plane, Vector direction)
        {
            Vector n = plane.Normal, o = plane.Origin.AsVector();
            double dn = direction.Dot(n);
            if (Math.Abs(dn) < 1e-12) throw new InvalidOperationException("The direction runs parallel to the plane.");
            Func<Vector, Vector> lin = v => v.Subtract(direction.Scale(v.Dot(n) / dn));
            return new Affine(lin(Vector.XAxis()), lin(Vector.YAxis()), lin(Vector.ZAxis()), direction.Scale(o.Dot(n) / dn));
        }

        /// <summary>Local coordinates of the frame to world coordinates.</summary>
        internal static Affine FromFrame(CoordinateSystem cs) => new Affine(cs.XAxis, cs.YAxis, cs.ZAxis, cs.Origin.AsVector());

        /// <summary>World coordinates to local coordinates of an orthonormal frame.</summary>
        internal static Affine ToFrame(CoordinateSystem cs)
        {
            Vector x = cs.XAxis.Normalized(), y = cs.YAxis.Normalized(), z = cs.ZAxis.Normalized(), o = cs.Origin.AsVector();
            var rows = new Affine(new Vector(x.X, y.X, z.X), new Vector(x.Y, y.Y, z.Y), new Vector(x.Z, y.Z, z.Z), new Vector(0, 0, 0));
            Vector t = rows.ApplyVector(o).Reverse();
            return new Affine(rows.m_x, rows.m_y, rows.m_z, t);
        }
    }
}
