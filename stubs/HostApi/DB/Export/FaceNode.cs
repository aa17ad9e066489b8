// Stand-in for the host's FaceNode.

namespace Autodesk.Revit.DB
{
    public class FaceNode : RenderNode
    {
        internal FaceNode(Face face) { m_face = face; }
        private readonly Face m_face;
    }
}
