// Stand-in for the host's NurbSpline: a rational B-spline by degree, knots, control points and
// weights, evaluated with de Boor's algorithm.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class NurbSpline : Curve
    {
        private readonly int m_degree;
        private readonly List<double> m_knots, m_weights;
        private readonly List<XYZ> m_points;

        private NurbSpline(int degree, IEnumerable<double> knots, IEnumerable<XYZ> points, IEnumerable<double> weights)
        {
            m_degree = degree; m_knots = knots.ToList(); m_points = points.ToList(); m_weights = weights.ToList();
            if (m_knots.Count != m_points.Count + degree + 1 || m_weights.Count != m_points.Count)
                throw new Exceptions.ArgumentException("The knots, control points and weights do not fit the degree.", "knots");
        }

        public static NurbSpline CreateCurve(int degree, IList<double> knots, IList<XYZ> controlPoints, IList<double> weights) =>
            new NurbSpline(degree, knots, controlPoints, weights);

        public int Degree => m_degree;
        public IList<XYZ> CtrlPoints => m_points.ToList();
        public DoubleArray Weights => new DoubleArray(m_weights);
        public DoubleArray Knots => new DoubleArray(m_knots);

        public override double Length
        {
            get
            {
                const int n = 256;
                double length = 0, a = StartParameter, b = EndParameter;
                for (int i = 0; i < n; i++)
                    length += PointAt(a + (b - a) * i / n).DistanceTo(PointAt(a + (b - a) * (i + 1) / n));
                return length;
            }
        }

        internal override XYZ PointAt(double t)
        {
            int p = m_degree, k = p;
            while (k < m_points.Count - 1 && t >= m_knots[k + 1]) k++;
            // Homogeneous control points (w*x, w*y, w*z, w) of the span.
            var d = Enumerable.Range(0, p + 1).Select(j =>
            {
                XYZ c = m_points[j + k - p]; double w = m_weights[j + k - p];
                return new[] { c.X * w, c.Y * w, c.Z * w, w };
            }).ToArray();
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    double den = m_knots[j + 1 + k - r] - m_knots[j + k - p];
                    double alpha = den == 0 ? 0 : (t - m_knots[j + k - p]) / den;
                    for (int c = 0; c < 4; c++)
                        d[j][c] = (1 - alpha) * d[j - 1][c] + alpha * d[j][c];
                }
            return new XYZ(d[p][0] / d[p][3], d[p][1] / d[p][3], d[p][2] / d[p][3]);
        }

        internal override double StartParameter => m_knots[m_degree];
        internal override double EndParameter => m_knots[m_points.Count];
        internal override Curve Transformed(Transform t) => new NurbSpline(m_degree, m_knots, m_points.Select(t.OfPoint), m_weights);
    }
}
