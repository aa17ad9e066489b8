// Stand-in for the host's UV: a 2D point or vector with its arithmetic.
using System;

namespace Autodesk.Revit.DB
{
    public class UV
    {
        public UV() { }
        public UV(double u, double v) { U = u; V = v; }

        public double U { get; }
        public double V { get; }

        public static UV Zero => new UV(0, 0);

        public UV Add(UV o) => new UV(U + o.U, V + o.V);
        public UV Subtract(UV o) => new UV(U - o.U, V - o.V);
        public UV Multiply(double f) => new UV(U * f, V * f);
        public double DotProduct(UV o) => U * o.U + V * o.V;
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(UV o) => Subtract(o).GetLength();
        public UV Normalize() { double l = GetLength(); return l == 0 ? Zero : new UV(U / l, V / l); }
        public bool IsAlmostEqualTo(UV o) => DistanceTo(o) <= 1e-9;

        public static UV operator +(UV a, UV b) => a.Add(b);
        public static UV operator -(UV a, UV b) => a.Subtract(b);
        public static UV operator *(UV a, double f) => a.Multiply(f);

        public override string ToString() => FormattableString.Invariant($"({U:0.000000000}, {V:0.000000000})");
    }
}
