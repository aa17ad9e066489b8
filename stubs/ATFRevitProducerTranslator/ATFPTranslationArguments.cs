// Stand-in for the translator library's ATFPTranslationArguments: what to translate and where to:
// a document to an output file with export options, or a document to blobs with serialization options.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ATFRevitProducerTranslator
{
    public class ATFPTranslationArguments
    {
        public ATFPTranslationArguments(Document document, string outputLocation, IDictionary<string, string> exportOptions)
        {
            Document = document; OutputLocation = outputLocation; Options = exportOptions;
        }

        public ATFPTranslationArguments(Document document, IDictionary<string, string> serializationOptions, IList<Blob> blobs)
        {
            Document = document; Options = serializationOptions; Blobs = blobs;
        }

        public Document Document { get; }
        public string OutputLocation { get; }
        public IDictionary<string, string> Options { get; }
        public IList<Blob> Blobs { get; }
    }
}
