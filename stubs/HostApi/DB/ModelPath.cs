// Stand-in for the host's ModelPath.

namespace Autodesk.Revit.DB
{
    public partial class ModelPath : System.IDisposable
    {
        internal ModelPath(string path) { Path = path; }
        internal string Path { get; }
        public bool Empty => string.IsNullOrEmpty(Path);
        public bool CloudPath => this is Autodesk.Revit.DB.CloudPath;
        public void Dispose() { }
    }
}
