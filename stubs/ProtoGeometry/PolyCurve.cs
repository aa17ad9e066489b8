// Stand-in for the visual-programming host's geometry kernel: curves joined end to end.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    /// <summary>
    /// It has no piece or offset of its own, so splitting, extending or offsetting it throws here;
    /// ProtoGeometry does these on polycurves.
    /// </summary>
    public class PolyCurve : Curve
    {
        private readonly List<Curve> m_curves;

        internal PolyCurve(IEnumerable<Curve> curves) { m_curves = curves.ToList(); }

        /// <summary>Orders and turns the curves into one chain; throws when one does not meet the chain's end within the tolerance.</summary>
        public static PolyCurve ByJoinedCurves(IEnumerable<Curve> curves, double joinTolerance = 1e-3)
        {
            var rest = curves.SelectMany(c => c is PolyCurve pc ? pc.m_curves : new List<Curve> { c }).ToList();
            if (rest.Count == 0) throw new ArgumentException("There are no curves to join.");
            var chain = new List<Curve> { rest[0] };
            rest.RemoveAt(0);
            while (rest.Count > 0)
            {
                Point end = chain[chain.Count - 1].EndPoint;
                int i = rest.FindIndex(c => c.StartPoint.DistanceTo(end) <= joinTolerance || c.EndPoint.DistanceTo(end) <= joinTolerance);
                if (i < 0) throw new ArgumentException("The curves do not join into one chain.");
                chain.Add(rest[i].StartPoint.DistanceTo(end) <= joinTolerance ? rest[i] : rest[i].Reverse());
                rest.RemoveAt(i);
            }
            return new PolyCurve(chain);
        }

        public Curve[] Curves() => m_curves.ToArray();

        public override double Length => m_curves.Sum(c => c.Length);
        public override bool IsClosed => m_curves[0].StartPoint.DistanceTo(m_curves[m_curves.Count - 1].EndPoint) <= 1e-3;

        /// <summary>The parameter runs along the length.</summary>
        public override Point PointAtParameter(double param)
        {
            double at = Math.Max(0, Math.Min(1, param)) * Length;
            foreach (Curve c in m_curves)
            {
                if (at <= c.Length || c == m_curves[m_curves.Count - 1]) return c.PointAtParameter(Math.Min(1, at / c.Length));
                at -= c.Length;
            }
            return EndPoint;
        }

        public override Curve Reverse() => new PolyCurve(m_curves.Select(c => c.Reverse()).Reverse());

        public override Point ClosestPointTo(Point point) => m_curves.Select(c => c.ClosestPointTo(point)).OrderBy(p => p.DistanceTo(point)).First();

        internal override Geometry Map(Affine t) => new PolyCurve(m_curves.Select(c => (Curve)c.Map(t)));

        internal override IEnumerable<Point> Samples() => m_curves.SelectMany(c => c.Samples());

        public override string ToString() => "PolyCurve(NumberOfCurves = " + m_curves.Count + ")";
    }
}
