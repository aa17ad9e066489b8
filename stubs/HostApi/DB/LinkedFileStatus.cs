// Stand-in for the host's LinkedFileStatus.

namespace Autodesk.Revit.DB
{
    public enum LinkedFileStatus { Loaded, Unloaded, NotFound }
}
