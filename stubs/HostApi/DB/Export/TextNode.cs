// Stand-in for the host's TextNode.

namespace Autodesk.Revit.DB
{
    public class TextNode : RenderNode
    {
        internal TextNode(string text, XYZ position) { Text = text; Position = position; }
        public string Text { get; }
        public XYZ Position { get; }
    }
}
