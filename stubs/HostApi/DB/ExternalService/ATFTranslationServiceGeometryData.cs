// Stand-in for the host's ATFTranslationServiceGeometryData: what the host hands a translation
// server for a translation to geometry: the document, the serialization options (name = value),
// and the result the server sets (the translator's blobs).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExternalService
{
    public class ATFTranslationServiceGeometryData
    {
        public ATFTranslationServiceGeometryData(Document document, IDictionary<string, string> serializationOptions)
        {
            Document = document; SerializationOptions = serializationOptions;
        }

        public Document Document { get; }
        public IDictionary<string, string> SerializationOptions { get; }
        private IList<object> m_result;

        public void SetResult(IEnumerable<object> blobs) => m_result = blobs.ToList();
    }
}
