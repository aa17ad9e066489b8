// Stand-in for the host's RPCNode.

namespace Autodesk.Revit.DB
{
    public class RPCNode : RenderNode
    {
        internal RPCNode(Transform transform) { m_transform = transform; }
        private readonly Transform m_transform;
        public Transform GetTransform() => m_transform;
    }
}
