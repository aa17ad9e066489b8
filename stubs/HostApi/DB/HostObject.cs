// Stand-in for the host's HostObject.

namespace Autodesk.Revit.DB
{
    public class HostObject : Element
    {
        internal HostObject() { }
    }
}
