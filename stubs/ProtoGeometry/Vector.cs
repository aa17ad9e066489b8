// Stand-in for the visual-programming host's geometry kernel: a direction in space with its arithmetic.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class Vector
    {
        internal const double Tolerance = 1e-6;

        internal Vector(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector ByCoordinates(double x, double y, double z) => new Vector(x, y, z);

        public static Vector ByCoordinates(double x, double y, double z, bool normalized)
        {
            var v = new Vector(x, y, z);
            return normalized ? v.Normalized() : v;
        }

        public static Vector ByTwoPoints(Point start, Point end) => new Vector(end.X - start.X, end.Y - start.Y, end.Z - start.Z);

        public static Vector XAxis() => new Vector(1, 0, 0);
        public static Vector YAxis() => new Vector(0, 1, 0);
        public static Vector ZAxis() => new Vector(0, 0, 1);

        public Vector Normalized()
        {
            double l = Length;
            if (l < 1e-12) throw new InvalidOperationException("A zero-length vector has no direction.");
            return new Vector(X / l, Y / l, Z / l);
        }

        public Vector Reverse() => new Vector(-X, -Y, -Z);
        public Vector Add(Vector v) => new Vector(X + v.X, Y + v.Y, Z + v.Z);
        public Vector Subtract(Vector v) => new Vector(X - v.X, Y - v.Y, Z - v.Z);
        public Vector Scale(double f) => new Vector(X * f, Y * f, Z * f);
        public double Dot(Vector v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector Cross(Vector v) => new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        /// <summary>The angle to the other vector in degrees, 0 to 180.</summary>
        public double AngleWithVector(Vector other)
        {
            double c = Dot(other) / (Length * other.Length);
            return Math.Acos(Math.Max(-1, Math.Min(1, c))) * 180.0 / Math.PI;
        }

        /// <summary>Rotated about an axis through the origin by degrees.</summary>
        public Vector Rotate(Vector axis, double degrees) => Affine.Rotation(new Point(0, 0, 0), axis, degrees).ApplyVector(this);

        /// <summary>Pointing the same or the opposite way.</summary>
        public bool IsParallel(Vector other) => Cross(other).Length <= Tolerance * Length * other.Length;

        public bool IsAlmostEqualTo(Vector other) =>
            Math.Abs(X - other.X) <= Tolerance && Math.Abs(Y - other.Y) <= Tolerance && Math.Abs(Z - other.Z) <= Tolerance;

        public override string ToString() => FormattableString.Invariant($"Vector(X = {X:0.000}, Y = {Y:0.000}, Z = {Z:0.000}, Length = {Length:0.000})");
    }
}
