// Stand-in for the host's CloudPath.

namespace Autodesk.Revit.DB
{
    public class CloudPath : ModelPath
    {
        internal CloudPath(string path) : base(path) { }
    }
}
