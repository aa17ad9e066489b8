// Stand-in for the host's Arc: a circular arc by centre, radius, axes and angle range.
using System;

namespace Autodesk.Revit.DB
{
    public class Arc : Curve
    {
        private readonly double m_start, m_end;

        private Arc(XYZ center, double radius, double start, double end, XYZ xAxis, XYZ yAxis)
        {
            Center = center; Radius = radius; m_start = start; m_end = end;
            XDirection = xAxis.Normalize(); YDirection = yAxis.Normalize();
        }

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) =>
            new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
            new Arc(plane.Origin, radius, startAngle, endAngle, plane.XVec, plane.YVec);

        /// <summary>The arc through three points, from end0 to end1 passing pointOnArc.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = end0 - end1, b = pointOnArc - end1, axb = a.CrossProduct(b);
            if (axb.IsZeroLength())
                throw new Exceptions.ArgumentsInconsistentException("The points are collinear.");
            // Circumcentre of the three points.
            XYZ center = end1 + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(axb) / (2 * axb.DotProduct(axb));
            // The normal that runs end0 -> pointOnArc -> end1 counter-clockwise.
            XYZ z = (pointOnArc - end0).CrossProduct(end1 - pointOnArc).Normalize();
            XYZ x = (end0 - center).Normalize(), y = z.CrossProduct(x);
            double end = Math.Atan2((end1 - center).DotProduct(y), (end1 - center).DotProduct(x));
            if (end < 0) end += 2 * Math.PI;
            return new Arc(center, center.DistanceTo(end0), 0, end, x, y);
        }

        public XYZ Center { get; }
        public double Radius { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection);
        public override double Length => Radius * Math.Abs(m_end - m_start);

        internal override XYZ PointAt(double angle) => Center + XDirection * (Radius * Math.Cos(angle)) + YDirection * (Radius * Math.Sin(angle));
        internal override double StartParameter => m_start;
        internal override double EndParameter => m_end;
        internal override Curve Transformed(Transform t) => new Arc(t.OfPoint(Center), Radius, m_start, m_end, t.OfVector(XDirection), t.OfVector(YDirection));
    }
}
