using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace RVT2LMV.RvtExtractorUtils
{
    /// <summary>
    /// Helpers of the extractor over a document's links and files.
    /// </summary>
    public class REUtils
    {
        private static readonly REUtils s_instance = new REUtils();

        public static REUtils Instance() => s_instance;

        public List<RevitLinkInstance> GetLinkInstances(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                .Where(link => link.GetLinkDocument() != null).ToList();
        }

        /// <summary>
        /// Each loaded linked document once, however often it is placed.
        /// </summary>
        public IEnumerable<Document> GetLinkedDocuments(Document doc)
        {
            return GetLinkInstances(doc).Select(link => link.GetLinkDocument()).Distinct();
        }

        public static double FileSizeInMBUnit(string path)
        {
            return new FileInfo(path).Length / (1024.0 * 1024.0);
        }
    }
}
