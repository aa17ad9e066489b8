// Stand-in for the host's HostObject.

namespace Autodesk.Revit.DB
{
    public partial class HostObject : Element
    {
        internal HostObject() { }
    }
}
