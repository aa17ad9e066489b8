// Stand-in for the host's JournalingMode.

namespace Autodesk.Revit.Attributes
{
    public enum JournalingMode { UsingCommandData, NoCommandData }
}
