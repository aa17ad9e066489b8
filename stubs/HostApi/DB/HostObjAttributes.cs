// Stand-in for the host's HostObjAttributes.

namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        internal HostObjAttributes() { }
    }
}
