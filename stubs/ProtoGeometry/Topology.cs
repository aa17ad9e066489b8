// Stand-in for the visual-programming host's geometry kernel: geometry made of faces, with its vertices.
namespace Autodesk.DesignScript.Geometry
{
    public abstract class Topology : Geometry
    {
        public abstract Vertex[] Vertices { get; }
    }

    public class Vertex
    {
        internal Vertex(Point point) { PointGeometry = point; }

        public Point PointGeometry { get; }
    }
}
