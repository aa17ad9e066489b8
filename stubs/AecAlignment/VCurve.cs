// Stand-in for the alignment kernel's vertical curve: a straight grade between two points of the
// profile (distance along the alignment, elevation).
using System;

namespace Aec.AlignmentCLR
{
    public class VCurve
    {
        internal double D0, Z0, D1, Z1;

        /// <summary>The parameter (0 at the start, 1 at the end) of a profile point on this grade.</summary>
        public bool GetParamAtPoint(Vec2d point, ref double param)
        {
            if (D1 <= D0) return false;
            double expected = Z0 + (Z1 - Z0) * (point.X - D0) / (D1 - D0);
            if (Math.Abs(expected - point.Y) > 1e-6) return false;
            param = (point.X - D0) / (D1 - D0);
            return true;
        }

        public bool GetTangent(double param, Vec2d tangent)
        {
            double dx = D1 - D0, dz = Z1 - Z0, len = Math.Sqrt(dx * dx + dz * dz);
            if (len == 0) return false;
            tangent.X = dx / len; tangent.Y = dz / len;
            return true;
        }

        public bool GetNormal(double param, Vec2d normal)
        {
            var t = new Vec2d();
            if (!GetTangent(param, t)) return false;
            normal.X = -t.Y; normal.Y = t.X;
            return true;
        }
    }
}
