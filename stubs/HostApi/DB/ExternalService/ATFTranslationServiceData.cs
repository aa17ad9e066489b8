// Stand-in for the host's ATFTranslationServiceData: what the host hands a translation server for
// a translation to a file: the document, the output file and the export options (name = value).
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExternalService
{
    public class ATFTranslationServiceData
    {
        public ATFTranslationServiceData(Document document, string outputLocation, IDictionary<string, string> exportOptions)
        {
            DocumentToTranslate = document; OutputLocation = outputLocation; ExportOptions = exportOptions;
        }

        public Document DocumentToTranslate { get; }
        public string OutputLocation { get; }
        public IDictionary<string, string> ExportOptions { get; }
    }
}
