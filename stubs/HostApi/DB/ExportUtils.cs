// Stand-in for the host's ExportUtils: the id a document carries in its gbXML exports, made from its path.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Autodesk.Revit.DB
{
    public static class ExportUtils
    {
        public static Guid GetGBXMLDocumentId(Document document)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(document.PathName ?? "")));
        }
    }
}
