// Stand-in for the host's LineSegment.

namespace Autodesk.Revit.DB
{
    public class LineSegment : RenderNode
    {
        internal LineSegment(XYZ start, XYZ end) { StartPoint = start; EndPoint = end; }
        public XYZ StartPoint { get; }
        public XYZ EndPoint { get; }
    }
}
