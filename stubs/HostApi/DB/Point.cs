// Stand-in for the host's Point.

namespace Autodesk.Revit.DB
{
    public class Point : GeometryObject
    {
        private Point(XYZ coord) { Coord = coord; }
        public XYZ Coord { get; }
        public static Point Create(XYZ coord) => new Point(coord);
        public static Point Create(XYZ coord, ElementId graphicsStyleId) => new Point(coord) { GraphicsStyleId = graphicsStyleId };
    }
}
