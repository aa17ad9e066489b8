// Stand-in for the host's MultipleValuesIndicationSettings: what a field shows when its rows differ; one per document.
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class MultipleValuesIndicationSettings
    {
        private static readonly ConditionalWeakTable<Document, MultipleValuesIndicationSettings> s_settings = new ConditionalWeakTable<Document, MultipleValuesIndicationSettings>();
        public static MultipleValuesIndicationSettings GetMultipleValuesIndicationSettings(Document doc) => s_settings.GetValue(doc, d => new MultipleValuesIndicationSettings());
        public bool Custom { get; set; }
        public string CustomValue { get; set; } = "";
        public string Value => "<varies>";
    }
}
