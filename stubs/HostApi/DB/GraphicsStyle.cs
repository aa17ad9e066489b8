// Stand-in for the host's GraphicsStyle.

namespace Autodesk.Revit.DB
{
    public class GraphicsStyle : Element
    {
        internal GraphicsStyle() { }
        public GraphicsStyleType GraphicsStyleType { get; internal set; }
        public Category GraphicsStyleCategory { get; internal set; }
    }
}
