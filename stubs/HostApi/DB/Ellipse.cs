// Stand-in for the host's Ellipse: an elliptical arc by centre, radii, axes and angle range.
using System;

namespace Autodesk.Revit.DB
{
    public class Ellipse : Curve
    {
        private readonly double m_start, m_end;

        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double start, double end)
        {
            Center = center; RadiusX = radiusX; RadiusY = radiusY;
            XDirection = xDirection.Normalize(); YDirection = yDirection.Normalize();
            m_start = start; m_end = end;
        }

        public static Ellipse CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
            new Ellipse(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);

        public XYZ Center { get; }
        public double RadiusX { get; }
        public double RadiusY { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection);

        /// <summary>The length, summed over short chords.</summary>
        public override double Length
        {
            get
            {
                const int n = 256;
                double length = 0;
                for (int i = 0; i < n; i++)
                    length += PointAt(m_start + (m_end - m_start) * i / n).DistanceTo(PointAt(m_start + (m_end - m_start) * (i + 1) / n));
                return length;
            }
        }

        internal override XYZ PointAt(double t) => Center + XDirection * (RadiusX * Math.Cos(t)) + YDirection * (RadiusY * Math.Sin(t));
        internal override double StartParameter => m_start;
        internal override double EndParameter => m_end;
        internal override Curve Transformed(Transform t) =>
            new Ellipse(t.OfPoint(Center), RadiusX, RadiusY, t.OfVector(XDirection), t.OfVector(YDirection), m_start, m_end);
    }
}
