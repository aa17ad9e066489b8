// Stand-in for the host's RevitLinkInstance: a placed link to another model file (the String parameter
// "LinkPath", relative to the host model), moved by its location point.
using System.IO;

namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Element
    {
        private Document m_linkDocument;

        protected RevitLinkInstance() { }

        /// <summary>
        /// The linked model, read on first use; null when its file is not found.
        /// </summary>
        public Document GetLinkDocument()
        {
            var path = LookupParameter("LinkPath")?.AsString();
            if (m_linkDocument == null && !string.IsNullOrEmpty(path))
            {
                var full = Path.Combine(Path.GetDirectoryName(Document.PathName) ?? "", path);
                if (File.Exists(full))
                    m_linkDocument = Document.Read(Document.Application, Path.GetFullPath(full));
            }
            return m_linkDocument;
        }

        public Transform GetTotalTransform() => Transform.CreateTranslation((Location as LocationPoint)?.Point ?? XYZ.Zero);
    }
}
