// Stand-in for the host's PolylineCurve.
using System;
using System.Collections.Generic;
using System.Linq;
// A spline of the stand-in is followed along the polyline through its points.

namespace Autodesk.Revit.DB
{
    public abstract class PolylineCurve : Curve
    {
        internal readonly List<XYZ> m_points;
        internal PolylineCurve(IEnumerable<XYZ> points) { m_points = points.ToList(); }

        public override double Length => Enumerable.Range(1, m_points.Count - 1).Sum(i => m_points[i - 1].DistanceTo(m_points[i]));
        internal override double StartParameter => 0;
        internal override double EndParameter => 1;

        /// <summary>The point at a fraction of the length along the points.</summary>
        internal override XYZ PointAt(double parameter)
        {
            double target = parameter * Length, run = 0;
            for (int i = 1; i < m_points.Count; i++)
            {
                double d = m_points[i - 1].DistanceTo(m_points[i]);
                if (run + d >= target && d > 0) return m_points[i - 1] + (m_points[i] - m_points[i - 1]) * ((target - run) / d);
                run += d;
            }
            return m_points[m_points.Count - 1];
        }
    }
}
