// Stand-in for the host's CurveLoop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class CurveLoop : IEnumerable<Curve>, IDisposable
    {
        private readonly List<Curve> m_curves = new List<Curve>();

        public CurveLoop() { }

        public static CurveLoop Create(IList<Curve> curves)
        {
            var loop = new CurveLoop();
            foreach (Curve c in curves) loop.Append(c);
            return loop;
        }

        public static CurveLoop CreateViaCopy(CurveLoop original) => Create(original.m_curves.ToList());
        public void Append(Curve curve)
        {
            if (m_curves.Count > 0 && !m_curves[m_curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), 1e-6))
                throw new Exceptions.ArgumentException("The curve does not start where the loop ends.", "curve");
            m_curves.Add(curve);
        }

        public int NumberOfCurves() => m_curves.Count;
        public bool IsOpen() => m_curves.Count == 0 || !m_curves[m_curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(m_curves[0].GetEndPoint(0), 1e-6);

        public void Transform(Transform transform)
        {
            for (int i = 0; i < m_curves.Count; i++) m_curves[i] = m_curves[i].CreateTransformed(transform);
        }

        public IEnumerator<Curve> GetEnumerator() => m_curves.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// Does nothing here, while the host's Dispose releases the native loop.
        /// </summary>
        public void Dispose() { }
    }
}
