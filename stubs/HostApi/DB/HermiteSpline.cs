// Stand-in for the host's HermiteSpline: cubic pieces through control points with their
// tangents (Catmull-Rom tangents when none are given), parameterised by chord length.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class HermiteSpline : Curve
    {
        private readonly List<XYZ> m_points, m_tangents;
        private readonly List<double> m_parameters;

        private HermiteSpline(IEnumerable<XYZ> points, IEnumerable<XYZ> tangents, IEnumerable<double> parameters, bool periodic)
        {
            m_points = points.ToList(); m_tangents = tangents.ToList(); m_parameters = parameters.ToList(); IsPeriodic = periodic;
        }

        public static HermiteSpline Create(IList<XYZ> controlPoints, bool periodic)
        {
            if (controlPoints.Count < 2)
                throw new Exceptions.ArgumentException("A spline needs two points.", "controlPoints");
            var parameters = new List<double> { 0 };
            for (int i = 1; i < controlPoints.Count; i++)
                parameters.Add(parameters[i - 1] + controlPoints[i].DistanceTo(controlPoints[i - 1]));
            int n = controlPoints.Count;
            var tangents = Enumerable.Range(0, n).Select(i =>
            {
                XYZ before = controlPoints[Math.Max(i - 1, 0)], after = controlPoints[Math.Min(i + 1, n - 1)];
                double span = parameters[Math.Min(i + 1, n - 1)] - parameters[Math.Max(i - 1, 0)];
                return (after - before) / span;
            }).ToList();
            return new HermiteSpline(controlPoints, tangents, parameters, periodic);
        }

        public IList<XYZ> ControlPoints => m_points.ToList();
        public IList<XYZ> Tangents => m_tangents.ToList();
        public DoubleArray Parameters => new DoubleArray(m_parameters);
        public bool IsPeriodic { get; }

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
            int i = 0;
            while (i < m_points.Count - 2 && t > m_parameters[i + 1]) i++;
            double h = m_parameters[i + 1] - m_parameters[i], s = (t - m_parameters[i]) / h;
            double h00 = 2 * s * s * s - 3 * s * s + 1, h10 = s * s * s - 2 * s * s + s, h01 = -2 * s * s * s + 3 * s * s, h11 = s * s * s - s * s;
            return m_points[i] * h00 + m_tangents[i] * (h10 * h) + m_points[i + 1] * h01 + m_tangents[i + 1] * (h11 * h);
        }

        internal override double StartParameter => m_parameters[0];
        internal override double EndParameter => m_parameters[m_parameters.Count - 1];
        internal override Curve Transformed(Transform t) =>
            new HermiteSpline(m_points.Select(t.OfPoint), m_tangents.Select(t.OfVector), m_parameters, IsPeriodic);
    }
}
