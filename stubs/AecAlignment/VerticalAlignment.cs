// Stand-in for the alignment kernel's vertical profile: elevations at distances along the alignment,
// joined by straight grades.
using System.Collections.Generic;

namespace Aec.AlignmentCLR
{
    public class VerticalAlignment
    {
        internal readonly List<double[]> m_points = new List<double[]>();

        public StatusCode GetCurveAtDistance(double distance, VCurve curve)
        {
            for (int i = 1; i < m_points.Count; i++)
                if (distance <= m_points[i][0] + 1e-9 || i == m_points.Count - 1)
                {
                    curve.D0 = m_points[i - 1][0]; curve.Z0 = m_points[i - 1][1];
                    curve.D1 = m_points[i][0]; curve.Z1 = m_points[i][1];
                    return distance < m_points[0][0] - 1e-9 || distance > m_points[m_points.Count - 1][0] + 1e-9 ? StatusCode.OutOfRange : StatusCode.Ok;
                }
            return StatusCode.InvalidInput;
        }

        public double GetElevationAtDistance(double distance)
        {
            var c = new VCurve();
            if (GetCurveAtDistance(distance, c) == StatusCode.InvalidInput) return 0;
            return c.D1 == c.D0 ? c.Z0 : c.Z0 + (c.Z1 - c.Z0) * (distance - c.D0) / (c.D1 - c.D0);
        }
    }
}
