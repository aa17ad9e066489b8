// Stand-in for the host's LightNode.

namespace Autodesk.Revit.DB
{
    public class LightNode : RenderNode
    {
        internal LightNode(Transform transform) { m_transform = transform; }
        private readonly Transform m_transform;
        public Transform GetTransform() => m_transform;
    }
}
