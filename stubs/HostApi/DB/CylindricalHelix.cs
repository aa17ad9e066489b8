// Stand-in for the host's CylindricalHelix.
using System;

namespace Autodesk.Revit.DB
{
    public partial class CylindricalHelix : Curve
    {
        private CylindricalHelix(XYZ basePoint, double radius, XYZ x, XYZ z, double pitch, double start, double end)
        {
            BasePoint = basePoint; Radius = radius; XVector = x.Normalize(); ZVector = z.Normalize(); Pitch = pitch; m_start = start; m_end = end;
        }

        private readonly double m_start, m_end;

        public static CylindricalHelix Create(XYZ basePoint, double radius, XYZ xVector, XYZ zVector, double pitch, double startAngle, double endAngle) =>
            new CylindricalHelix(basePoint, radius, xVector, zVector, pitch, startAngle, endAngle);

        public XYZ BasePoint { get; }
        public double Radius { get; }
        public XYZ XVector { get; }
        public XYZ YVector => ZVector.CrossProduct(XVector);
        public XYZ ZVector { get; }
        public double Pitch { get; }
        public double Height => Pitch * (m_end - m_start) / (2 * Math.PI);
        public override double Length => Math.Abs(m_end - m_start) * Math.Sqrt(Radius * Radius + Math.Pow(Pitch / (2 * Math.PI), 2));

        internal override XYZ PointAt(double a) => BasePoint + XVector * (Radius * Math.Cos(a)) + YVector * (Radius * Math.Sin(a)) + ZVector * (Pitch * a / (2 * Math.PI));
        internal override double StartParameter => m_start;
        internal override double EndParameter => m_end;
        /// <summary>
        /// Radius and pitch are kept as they are, so a scaling transform moves and turns the helix
        /// without resizing it, unlike the host.
        /// </summary>
        internal override Curve Transformed(Transform t) => new CylindricalHelix(t.OfPoint(BasePoint), Radius, t.OfVector(XVector), t.OfVector(ZVector), Pitch, m_start, m_end);
    }
}
