// Stand-in for the host's PlanarFace: a flat face given by a point on it, its outward normal and
// its area.
namespace Autodesk.Revit.DB
{
    public class PlanarFace : Face
    {
        private readonly double m_area;

        internal PlanarFace(XYZ origin, XYZ normal, double area) { Origin = origin; FaceNormal = normal; m_area = area; }

        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }
        public override double Area => m_area;

        internal override Face Transformed(Transform t) =>
            new PlanarFace(t.OfPoint(Origin), t.OfVector(FaceNormal).Normalize(), m_area);
    }
}
