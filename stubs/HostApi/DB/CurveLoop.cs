// Stand-in for the host's CurveLoop: curves that follow end to end.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> m_curves;

        private CurveLoop(IEnumerable<Curve> curves) { m_curves = curves.ToList(); }

        /// <summary>Throws when a curve does not start where the one before it ends.</summary>
        public static CurveLoop Create(IList<Curve> curves)
        {
            for (int i = 1; i < curves.Count; i++)
                if (!curves[i].GetEndPoint(0).IsAlmostEqualTo(curves[i - 1].GetEndPoint(1)))
                    throw new Exceptions.ArgumentException("The curves do not form a contiguous loop.", "curves");
            return new CurveLoop(curves);
        }

        public bool IsOpen() => m_curves.Count == 0 || !m_curves[0].GetEndPoint(0).IsAlmostEqualTo(m_curves[m_curves.Count - 1].GetEndPoint(1));

        public int NumberOfCurves() => m_curves.Count;

        public CurveLoop CreateTransformed(Transform transform) => new CurveLoop(m_curves.Select(c => c.CreateTransformed(transform)));

        /// <summary>The loop's corner points with points along arcs, in order.</summary>
        internal List<XYZ> Polygon()
        {
            var ps = new List<XYZ>();
            foreach (Curve c in m_curves)
            {
                int n = c is Line ? 1 : 16;
                for (int i = 0; i < n; i++) ps.Add(c.Evaluate((double)i / n, true));
            }
            return ps;
        }

        /// <summary>Twice the area vector of the loop (Newell's method).</summary>
        internal XYZ AreaNormal()
        {
            List<XYZ> ps = Polygon();
            XYZ sum = XYZ.Zero;
            for (int i = 0; i < ps.Count; i++) sum += ps[i].CrossProduct(ps[(i + 1) % ps.Count]);
            return sum;
        }

        public IEnumerator<Curve> GetEnumerator() => m_curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
