// Stand-in for the visual-programming host's geometry kernel: a circular arc (a full turn for a circle).
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class Arc : Curve
    {
        private readonly Vector m_x, m_y;
        private readonly double m_sweep;

        internal Arc(Point center, Vector toStart, Vector normal, double sweepRadians)
        {
            CenterPoint = center;
            Radius = toStart.Length;
            m_x = toStart.Normalized();
            m_y = normal.Normalized().Cross(m_x);
            m_sweep = sweepRadians;
        }

        /// <summary>Counter-clockwise about the normal from the start point, by degrees.</summary>
        public static Arc ByCenterPointStartPointSweepAngle(Point centerPoint, Point startPoint, double sweepAngle, Vector normal) =>
            new Arc(centerPoint, Vector.ByTwoPoints(centerPoint, startPoint), normal, sweepAngle * Math.PI / 180.0);

        public Point CenterPoint { get; }
        public double Radius { get; }
        public Vector Normal => m_x.Cross(m_y);
        public double SweepAngle => m_sweep * 180.0 / Math.PI;
        public override double Length => Radius * Math.Abs(m_sweep);
        public override bool IsClosed => Math.Abs(Math.Abs(m_sweep) - 2 * Math.PI) < 1e-9;

        public override Point PointAtParameter(double param)
        {
            double a = param * m_sweep;
            return CenterPoint.Add(m_x.Scale(Radius * Math.Cos(a)).Add(m_y.Scale(Radius * Math.Sin(a))));
        }

        public override Vector TangentAtParameter(double param)
        {
            double a = param * m_sweep;
            Vector t = m_x.Scale(-Math.Sin(a)).Add(m_y.Scale(Math.Cos(a)));
            return m_sweep < 0 ? t.Reverse() : t;
        }

        internal override Vector Binormal(double param) => m_sweep < 0 ? Normal.Reverse() : Normal;

        public override Curve Reverse() => new Arc(CenterPoint, Vector.ByTwoPoints(CenterPoint, EndPoint), Normal.Reverse(), m_sweep);

        internal override Curve Piece(double from, double to) =>
            new Arc(CenterPoint, Vector.ByTwoPoints(CenterPoint, PointAtParameter(from)), Normal, (to - from) * m_sweep);

        /// <summary>The concentric arc over the same angles, its radius grown by the distance.</summary>
        public override Curve Offset(double distance) => new Arc(CenterPoint, m_x.Scale(Radius + distance), Normal, m_sweep);

        internal override Geometry Map(Affine t)
        {
            Point c = t.Apply(CenterPoint);
            Vector x = t.ApplyVector(m_x.Scale(Radius)), y = t.ApplyVector(m_y);
            return new Arc(c, x, x.Cross(y), m_sweep);
        }

        public override string ToString() =>
            "Arc(Normal = " + Normal + ", CenterPoint = " + CenterPoint + FormattableString.Invariant($", Radius = {Radius:0.000}, SweepAngle = {SweepAngle:0.000})");
    }
}
