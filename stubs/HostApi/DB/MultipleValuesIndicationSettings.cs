// Stand-in for the host's MultipleValuesIndicationSettings.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class MultipleValuesIndicationSettings : Element
    {
        internal MultipleValuesIndicationSettings() { }

        private static readonly Dictionary<Document, MultipleValuesIndicationSettings> s_settings = new Dictionary<Document, MultipleValuesIndicationSettings>();

        public static MultipleValuesIndicationSettings GetMultipleValuesIndicationSettings(Document document)
        {
            if (!s_settings.TryGetValue(document, out var s)) s_settings[document] = s = document.AddWithoutTransaction(new MultipleValuesIndicationSettings());
            return s;
        }

        public bool Custom { get; set; }
        public string CustomValue { get; set; } = "";
        public string Value => Custom ? CustomValue : "<varies>";
    }
}
