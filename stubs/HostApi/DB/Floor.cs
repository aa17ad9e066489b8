// Stand-in for the host's Floor.

namespace Autodesk.Revit.DB
{
    public partial class Floor : HostObject
    {
        internal Floor() { }
    }
}
