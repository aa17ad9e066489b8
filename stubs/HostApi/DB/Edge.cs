// Stand-in for the host's Edge.

namespace Autodesk.Revit.DB
{
    public class Edge : GeometryObject
    {
        internal Edge(Curve curve) { m_curve = curve; }
        private readonly Curve m_curve;
        public Curve AsCurve() => m_curve;
        public double ApproximateLength => m_curve.Length;
    }
}
