// Stand-in for the host's Edge: an edge of a solid along one curve.
namespace Autodesk.Revit.DB
{
    public class Edge : GeometryObject
    {
        private readonly Curve m_curve;

        internal Edge(Curve curve) { m_curve = curve; }

        public Curve AsCurve() => m_curve;
    }
}
