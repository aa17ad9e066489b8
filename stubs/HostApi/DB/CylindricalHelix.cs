// Stand-in for the host's CylindricalHelix: a helix about the z vector through the base point.
using System;

namespace Autodesk.Revit.DB
{
    public class CylindricalHelix : Curve
    {
        private readonly double m_start, m_end;

        private CylindricalHelix(XYZ basePoint, double radius, XYZ xVector, XYZ zVector, double pitch, double start, double end)
        {
            BasePoint = basePoint; Radius = radius; Pitch = pitch; m_start = start; m_end = end;
            XVector = xVector.Normalize(); ZVector = zVector.Normalize(); YVector = ZVector.CrossProduct(XVector);
        }

        /// <summary>A positive pitch turns right-handed, a negative one left-handed.</summary>
        public static CylindricalHelix Create(XYZ basePoint, double radius, XYZ xVector, XYZ zVector, double pitch, double startAngle, double endAngle) =>
            new CylindricalHelix(basePoint, radius, xVector, zVector, pitch, startAngle, endAngle);

        public XYZ BasePoint { get; }
        public double Radius { get; }
        public double Pitch { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public XYZ ZVector { get; }
        public bool IsRightHanded => Pitch >= 0;
        public double Height => Math.Abs(Pitch) * (m_end - m_start) / (2 * Math.PI);
        public override double Length => (m_end - m_start) * Math.Sqrt(Radius * Radius + Math.Pow(Pitch / (2 * Math.PI), 2));

        internal override XYZ PointAt(double t) =>
            BasePoint + XVector * (Radius * Math.Cos(t)) + YVector * (Radius * Math.Sin(t)) + ZVector * (Math.Abs(Pitch) * t / (2 * Math.PI));
        internal override double StartParameter => m_start;
        internal override double EndParameter => m_end;
        internal override Curve Transformed(Transform t) =>
            new CylindricalHelix(t.OfPoint(BasePoint), Radius, t.OfVector(XVector), t.OfVector(ZVector), Pitch, m_start, m_end);
    }
}
