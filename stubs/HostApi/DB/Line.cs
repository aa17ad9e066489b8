// Stand-in for the host's Line.
namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        private readonly XYZ m_start, m_end;

        private Line(XYZ start, XYZ end, bool bound) { m_start = start; m_end = end; IsBound = bound; }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < 1e-9)
                throw new Exceptions.ArgumentsInconsistentException("The points are too close.");
            return new Line(endpoint1, endpoint2, true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, origin + direction.Normalize(), false);

        public XYZ Origin => m_start;
        public void MakeUnbound() => IsBound = false;
        public XYZ Direction => (m_end - m_start).Normalize();
        public override double Length => m_start.DistanceTo(m_end);

        internal override XYZ PointAt(double parameter) => m_start + Direction * parameter;
        internal override double StartParameter => 0;
        internal override double EndParameter => Length;
        internal override Curve Transformed(Transform t) => new Line(t.OfPoint(m_start), t.OfPoint(m_end), IsBound);
    }
}
