// Stand-in for the host's FilePath.

namespace Autodesk.Revit.DB
{
    public class FilePath : ModelPath
    {
        public FilePath(string path) : base(path) { }
    }
}
