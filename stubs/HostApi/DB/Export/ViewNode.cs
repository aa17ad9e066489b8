// Stand-in for the host's ViewNode.

namespace Autodesk.Revit.DB
{
    public class ViewNode : RenderNode
    {
        internal ViewNode(ElementId viewId, CameraInfo camera) { ViewId = viewId; m_camera = camera; }
        private readonly CameraInfo m_camera;
        public ElementId ViewId { get; }
        public CameraInfo GetCameraInfo() => m_camera;
    }
}
