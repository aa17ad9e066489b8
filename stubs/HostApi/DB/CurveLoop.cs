// Stand-in for the host's CurveLoop: curves joined end to end.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> m_curves;

        private CurveLoop(IEnumerable<Curve> curves) { m_curves = curves.ToList(); }

        public static CurveLoop Create(IList<Curve> curves)
        {
            for (int i = 1; i < curves.Count; i++)
                if (!curves[i - 1].GetEndPoint(1).IsAlmostEqualTo(curves[i].GetEndPoint(0)))
                    throw new Exceptions.ArgumentException("The curves do not join end to end.", "curves");
            return new CurveLoop(curves);
        }

        public static CurveLoop CreateViaTransform(CurveLoop loop, Transform transform) =>
            new CurveLoop(loop.m_curves.Select(c => c.CreateTransformed(transform)));

        public IEnumerator<Curve> GetEnumerator() => m_curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
