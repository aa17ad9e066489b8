// Stand-in for the host's XYZ: a 3D point or vector with its arithmetic.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ() { }
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new IndexOutOfRangeException();

        /// <summary>
        /// A null argument throws NullReferenceException here, where the host throws its own
        /// ArgumentNullException.
        /// </summary>
        public XYZ Add(XYZ o) => new XYZ(X + o.X, Y + o.Y, Z + o.Z);
        public XYZ Subtract(XYZ o) => new XYZ(X - o.X, Y - o.Y, Z - o.Z);
        public XYZ Multiply(double f) => new XYZ(X * f, Y * f, Z * f);
        public XYZ Divide(double f) => new XYZ(X / f, Y / f, Z / f);
        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double TripleProduct(XYZ middle, XYZ right) => DotProduct(middle.CrossProduct(right));
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(XYZ o) => Subtract(o).GetLength();
        public XYZ Normalize() { double l = GetLength(); return l < Tolerance ? Zero : Divide(l); }
        public bool IsZeroLength() => GetLength() < Tolerance;
        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, Tolerance);
        public bool IsAlmostEqualTo(XYZ o, double tolerance) => DistanceTo(o) <= tolerance;
        public double AngleTo(XYZ o)
        {
            double d = DotProduct(o) / (GetLength() * o.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, d)));
        }
        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            double a = Math.Atan2(normal.DotProduct(CrossProduct(right)), DotProduct(right));
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
        public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
        public static XYZ operator -(XYZ a) => a.Negate();
        public static XYZ operator *(XYZ a, double f) => a.Multiply(f);
        public static XYZ operator *(double f, XYZ a) => a.Multiply(f);
        public static XYZ operator /(XYZ a, double f) => a.Divide(f);

        public override string ToString() => FormattableString.Invariant($"({X:0.000000000}, {Y:0.000000000}, {Z:0.000000000})");
    }
}
