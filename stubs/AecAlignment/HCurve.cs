// Stand-in for the alignment kernel's horizontal curve: a line or a circular arc in plan.
using System;

namespace Aec.AlignmentCLR
{
    public class HCurve
    {
        internal HCurve(HCurveType type, double x0, double y0, double x1, double y1, double cx, double cy, bool clockwise)
        {
            Type = type; X0 = x0; Y0 = y0; X1 = x1; Y1 = y1; CX = cx; CY = cy; Clockwise = clockwise;
        }

        public HCurveType Type { get; }
        internal double X0, Y0, X1, Y1, CX, CY;
        internal bool Clockwise;

        private double Radius => Math.Sqrt((X0 - CX) * (X0 - CX) + (Y0 - CY) * (Y0 - CY));
        private double StartAngle => Math.Atan2(Y0 - CY, X0 - CX);

        private double Sweep
        {
            get
            {
                double a = Math.Atan2(Y1 - CY, X1 - CX) - StartAngle;
                if (Clockwise) { while (a >= 0) a -= 2 * Math.PI; } else { while (a <= 0) a += 2 * Math.PI; }
                return a;
            }
        }

        public double Length => Type == HCurveType.arc ? Radius * Math.Abs(Sweep) : Math.Sqrt((X1 - X0) * (X1 - X0) + (Y1 - Y0) * (Y1 - Y0));

        /// <summary>The point and unit tangent at a distance along this curve.</summary>
        internal void At(double s, out double x, out double y, out double tx, out double ty)
        {
            if (Type == HCurveType.arc)
            {
                double sign = Clockwise ? -1 : 1, a = StartAngle + sign * s / Radius;
                x = CX + Radius * Math.Cos(a); y = CY + Radius * Math.Sin(a);
                tx = -sign * Math.Sin(a); ty = sign * Math.Cos(a);
                return;
            }
            double len = Length;
            tx = (X1 - X0) / len; ty = (Y1 - Y0) / len;
            x = X0 + tx * s; y = Y0 + ty * s;
        }

        /// <summary>The distance along this curve of the point closest to (px, py), clamped to the curve.</summary>
        internal double Closest(double px, double py)
        {
            if (Type == HCurveType.arc)
            {
                double a = Math.Atan2(py - CY, px - CX) - StartAngle;
                if (Clockwise) { a = -a; }
                while (a < 0) a += 2 * Math.PI;
                double s = a * Radius;
                return s > Length ? (s - Length < 2 * Math.PI * Radius - s ? Length : 0) : s;
            }
            double len = Length, t = ((px - X0) * (X1 - X0) + (py - Y0) * (Y1 - Y0)) / (len * len);
            return Math.Max(0, Math.Min(1, t)) * len;
        }
    }
}
