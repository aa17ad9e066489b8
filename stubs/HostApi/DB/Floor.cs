// Stand-in for the host's Floor.

namespace Autodesk.Revit.DB
{
    public class Floor : HostObject
    {
        internal Floor() { }
    }
}
