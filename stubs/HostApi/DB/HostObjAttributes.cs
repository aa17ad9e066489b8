// Stand-in for the host's HostObjAttributes.

namespace Autodesk.Revit.DB
{
    public partial class HostObjAttributes : ElementType
    {
        internal HostObjAttributes() { }
    }
}
