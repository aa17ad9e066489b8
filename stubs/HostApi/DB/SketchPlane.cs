// Stand-in for the host's SketchPlane.

namespace Autodesk.Revit.DB
{
    public class SketchPlane : Element
    {
        internal SketchPlane() { }
        public Plane GetPlane() => m_plane;
        private Plane m_plane;
        public static SketchPlane Create(Document document, Plane plane) { var s = new SketchPlane { m_plane = plane }; return document.AddElement(s); }
    }
}
