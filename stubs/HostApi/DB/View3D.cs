// Stand-in for the host's View3D.

namespace Autodesk.Revit.DB
{
    public partial class View3D : View
    {
        internal View3D() { ViewType = ViewType.ThreeD; }
        public bool IsPerspective => false;
        public bool IsLocked => false;
    }
}
