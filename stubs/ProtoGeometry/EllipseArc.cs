// Stand-in for the visual-programming host's geometry kernel: elliptical curves. The node libraries
// only tell them apart from lines and arcs (and turn them down), so they carry their points and no more.
using System;

namespace Autodesk.DesignScript.Geometry
{
    /// <summary>
    /// It has no piece of its own, so splitting or extending it throws here; ProtoGeometry does
    /// both on elliptical curves.
    /// </summary>
    public class EllipseArc : Curve
    {
        internal readonly Point m_center;
        internal readonly Vector m_major, m_minor;
        internal readonly double m_start, m_sweep;

        internal EllipseArc(Point center, Vector major, Vector minor, double start, double sweep)
        {
            m_center = center; m_major = major; m_minor = minor; m_start = start; m_sweep = sweep;
        }

        public override Point PointAtParameter(double param)
        {
            double a = m_start + param * m_sweep;
            return m_center.Add(m_major.Scale(Math.Cos(a)).Add(m_minor.Scale(Math.Sin(a))));
        }

        public override double Length
        {
            get
            {
                double l = 0;
                // A sum of 64 chords, a little under the exact length that ProtoGeometry's kernel
                // gives.
                for (int i = 0; i < SampleCount; i++) l += PointAtParameter((double)i / SampleCount).DistanceTo(PointAtParameter((i + 1.0) / SampleCount));
                return l;
            }
        }

        public override Curve Reverse() => new EllipseArc(m_center, m_major, m_minor, m_start + m_sweep, -m_sweep);

        internal override Geometry Map(Affine t) => new EllipseArc(t.Apply(m_center), t.ApplyVector(m_major), t.ApplyVector(m_minor), m_start, m_sweep);
    }

    /// <summary>The closed ellipse.</summary>
    public class Ellipse : Curve
    {
        private readonly EllipseArc m_arc;

        internal Ellipse(Point center, Vector major, Vector minor) { m_arc = new EllipseArc(center, major, minor, 0, 2 * Math.PI); }

        public override Point PointAtParameter(double param) => m_arc.PointAtParameter(param);
        public override double Length => m_arc.Length;
        public override Curve Reverse() => new Ellipse(m_arc.m_center, m_arc.m_major, m_arc.m_minor.Reverse());
        internal override Geometry Map(Affine t) => new Ellipse(t.Apply(m_arc.m_center), t.ApplyVector(m_arc.m_major), t.ApplyVector(m_arc.m_minor));
    }
}
