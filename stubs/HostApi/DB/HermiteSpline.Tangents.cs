// Stand-in for the host's HermiteSpline, its parameters (chord lengths along the points), its
// tangents (Catmull-Rom, from the neighbouring points) and whether it closes on itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class HermiteSpline
    {
        private List<double> ChordParameters()
        {
            var parameters = new List<double> { 0 };
            for (int i = 1; i < m_points.Count; i++)
                parameters.Add(parameters[i - 1] + m_points[i].DistanceTo(m_points[i - 1]));
            return parameters;
        }

        public DoubleArray Parameters => new DoubleArray(ChordParameters());

        public IList<XYZ> Tangents
        {
            get
            {
                var t = ChordParameters();
                int n = m_points.Count;
                return Enumerable.Range(0, n).Select(i =>
                {
                    int a = Math.Max(i - 1, 0), b = Math.Min(i + 1, n - 1);
                    return (m_points[b] - m_points[a]) / (t[b] - t[a]);
                }).ToList();
            }
        }

        public bool IsPeriodic => m_points.Count > 2 && m_points[0].IsAlmostEqualTo(m_points[m_points.Count - 1]);
    }
}
