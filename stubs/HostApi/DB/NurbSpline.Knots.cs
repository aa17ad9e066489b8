// Stand-in for the host's NurbSpline, its knots: the clamped uniform knots of a spline of its
// degree over its control points.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class NurbSpline
    {
        public DoubleArray Knots
        {
            get
            {
                int n = m_points.Count, p = System.Math.Min(Degree, n - 1), spans = n - p;
                return new DoubleArray(Enumerable.Range(0, n + p + 1)
                    .Select(i => i <= p ? 0.0 : i >= n ? 1.0 : (double)(i - p) / spans));
            }
        }
    }
}
