// Stand-in for the host's RevitLinkInstance: a link read from a model file (the String parameter
// "LinkPath", relative to the host model).
using System.IO;

namespace Autodesk.Revit.DB
{
    public partial class RevitLinkInstance
    {
        /// <summary>
        /// The linked model of the link path, or null when there is none or its file is not found.
        /// </summary>
        private Document ReadLinkPath()
        {
            var path = LookupParameter("LinkPath")?.AsString();
            if (string.IsNullOrEmpty(path))
                return null;
            var full = Path.Combine(Path.GetDirectoryName(Document.PathName) ?? "", path);
            return File.Exists(full) ? Document.Read(Document.Application, Path.GetFullPath(full)) : null;
        }
    }
}
