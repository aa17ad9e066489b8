// Stand-in for the visual-programming host's geometry kernel: an infinite plane by origin and normal.
using System;
using System.Collections.Generic;

namespace Autodesk.DesignScript.Geometry
{
    public class Plane : Geometry
    {
        internal Plane(Point origin, Vector normal) { Origin = origin; Normal = normal.Normalized(); }

        public Point Origin { get; }
        public Vector Normal { get; }

        public static Plane ByOriginNormal(Point origin, Vector normal) => new Plane(origin, normal);

        public static Plane XY() => new Plane(new Point(0, 0, 0), Vector.ZAxis());

        /// <summary>Throws when the points lie on one line.</summary>
        public static Plane ByThreePoints(Point p1, Point p2, Point p3)
        {
            Vector n = Vector.ByTwoPoints(p1, p2).Cross(Vector.ByTwoPoints(p1, p3));
            if (n.Length < 1e-12) throw new ArgumentException("The three points lie on one line.");
            return new Plane(p1, n);
        }

        /// <summary>Signed distance of a point from the plane along its normal.</summary>
        internal double Height(Point p) => Vector.ByTwoPoints(Origin, p).Dot(Normal);

        public override Point ClosestPointTo(Point point) => point.Add(Normal.Scale(-Height(point)));

        internal override Geometry Map(Affine t) => new Plane(t.Apply(Origin), t.ApplyVector(Normal));

        internal override IEnumerable<Point> Samples() { yield return Origin; }

        public override string ToString() => "Plane(Origin = " + Origin + ", Normal = " + Normal + ")";
    }
}
