// Stand-in for the host's Ellipse.
using System;

namespace Autodesk.Revit.DB
{
    public class Ellipse : Curve
    {
        private readonly double m_start, m_end;

        private Ellipse(XYZ center, double rx, double ry, XYZ x, XYZ y, double start, double end)
        {
            Center = center; RadiusX = rx; RadiusY = ry; XDirection = x.Normalize(); YDirection = y.Normalize(); m_start = start; m_end = end;
        }

        /// <summary>
        /// Nothing is checked here; the host throws on non-positive radii or non-perpendicular
        /// directions.
        /// </summary>
        public static Curve CreateCurve(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double startParameter, double endParameter) =>
            new Ellipse(center, radiusX, radiusY, xDirection, yDirection, startParameter, endParameter);

        public XYZ Center { get; }
        public double RadiusX { get; }
        public double RadiusY { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection);

        public override double Length
        {
            get
            {
                double len = 0; XYZ prev = PointAt(m_start);
                // Sums 256 chords, which comes out a little under the exact length the host gives.
                for (int i = 1; i <= 256; i++) { XYZ p = PointAt(m_start + (m_end - m_start) * i / 256); len += prev.DistanceTo(p); prev = p; }
                return len;
            }
        }

        internal override XYZ PointAt(double t) => Center + XDirection * (RadiusX * Math.Cos(t)) + YDirection * (RadiusY * Math.Sin(t));
        internal override double StartParameter => m_start;
        internal override double EndParameter => m_end;
        internal override Curve Transformed(Transform t) => new Ellipse(t.OfPoint(Center), RadiusX, RadiusY, t.OfVector(XDirection), t.OfVector(YDirection), m_start, m_end);
    }
}
