// Stand-in for the visual-programming host's geometry kernel: a straight segment.
using System;

namespace Autodesk.DesignScript.Geometry
{
    public class Line : Curve
    {
        private readonly Point m_start, m_end;

        internal Line(Point start, Point end) { m_start = start; m_end = end; }

        /// <summary>Throws when the points coincide.</summary>
        public static Line ByStartPointEndPoint(Point startPoint, Point endPoint)
        {
            if (startPoint.IsAlmostEqualTo(endPoint)) throw new ArgumentException("The start and end points coincide.");
            return new Line(startPoint, endPoint);
        }

        public Vector Direction => Vector.ByTwoPoints(m_start, m_end);
        public override double Length => Direction.Length;
        public override bool IsClosed => false;

        public override Point PointAtParameter(double param) => m_start.Add(Direction.Scale(param));
        public override Vector TangentAtParameter(double param) => Direction.Normalized();
        public override Curve Reverse() => new Line(m_end, m_start);
        internal override Curve Piece(double from, double to) => new Line(PointAtParameter(from), PointAtParameter(to));

        public override Point ClosestPointTo(Point point)
        {
            double t = Vector.ByTwoPoints(m_start, point).Dot(Direction) / Direction.Dot(Direction);
            return PointAtParameter(Math.Max(0, Math.Min(1, t)));
        }

        /// <summary>The point both segments pass through, or null.</summary>
        internal Point CrossingPoint(Line other)
        {
            Vector d1 = Direction, d2 = other.Direction, r = Vector.ByTwoPoints(other.m_start, m_start);
            double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
            double den = a * c - b * b;
            if (Math.Abs(den) < 1e-12) return null;
            double s = (b * e - c * d) / den, t = (a * e - b * d) / den;
            double ts = Vector.Tolerance / Math.Sqrt(a), tt = Vector.Tolerance / Math.Sqrt(c);
            if (s < -ts || s > 1 + ts || t < -tt || t > 1 + tt) return null;
            Point p = PointAtParameter(s);
            return p.IsAlmostEqualTo(other.PointAtParameter(t)) ? p : null;
        }

        internal override Geometry Map(Affine t) => new Line(t.Apply(m_start), t.Apply(m_end));

        public override string ToString() => "Line(StartPoint = " + m_start + ", EndPoint = " + m_end + ", Direction = " + Direction + ")";
    }
}
