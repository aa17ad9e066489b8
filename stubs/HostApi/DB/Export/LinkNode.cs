// Stand-in for the host's LinkNode.

namespace Autodesk.Revit.DB
{
    public class LinkNode : RenderNode
    {
        internal LinkNode(Document document, Transform transform) { m_document = document; m_transform = transform; }
        private readonly Document m_document;
        private readonly Transform m_transform;
        public Document GetDocument() => m_document;
        public Transform GetTransform() => m_transform;
    }
}
