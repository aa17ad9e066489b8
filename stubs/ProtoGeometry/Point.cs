// Stand-in for the visual-programming host's geometry kernel: a point in space.
using System;
using System.Collections.Generic;

namespace Autodesk.DesignScript.Geometry
{
    public class Point : Geometry
    {
        internal Point(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point ByCoordinates(double x, double y, double z) => new Point(x, y, z);
        public static Point ByCoordinates(double x, double y) => new Point(x, y, 0);

        public Vector AsVector() => new Vector(X, Y, Z);
        public Point Add(Vector v) => new Point(X + v.X, Y + v.Y, Z + v.Z);

        public bool IsAlmostEqualTo(Point other) => other != null && DistanceTo(other) <= Vector.Tolerance;

        /// <summary>Distance to a point, or to the nearest point of a curve or surface.</summary>
        public double DistanceTo(Geometry other)
        {
            // Any geometry without a closest point here, such as a solid, throws; ProtoGeometry
            // measures the distance to any geometry.
            Point p = other as Point ?? other.ClosestPointTo(this);
            return Math.Sqrt((p.X - X) * (p.X - X) + (p.Y - Y) * (p.Y - Y) + (p.Z - Z) * (p.Z - Z));
        }

        public override Point ClosestPointTo(Point point) => this;
        internal override Geometry Map(Affine t) => t.Apply(this);
        internal override IEnumerable<Point> Samples() { yield return this; }

        public override string ToString() => FormattableString.Invariant($"Point(X = {X:0.000}, Y = {Y:0.000}, Z = {Z:0.000})");
    }
}
