// Stand-in for the host's PointNode.

namespace Autodesk.Revit.DB
{
    public class PointNode : RenderNode
    {
        internal PointNode(XYZ point) { Point = point; }
        public XYZ Point { get; }
    }
}
