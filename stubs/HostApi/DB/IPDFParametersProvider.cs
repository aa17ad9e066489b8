// Stand-in for the host's PDF export callbacks: the add-in tags pages, view regions and elements.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public interface IPDFParametersProvider
    {
        void OnPageSize(ElementId viewId, BoundingBoxUV mediaBox);
        PDFParameter ProvideParameter(Document document, ElementId viewId, int viewRegionIndex, ElementId viewportId, Transform viewRegionTransform);
        PDFParameter ProvideParameter(Document document, ElementId elemId, ElementId linkInstanceId, ElementId viewId);
    }

    public class PDFParameterDictionary
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public void SetValue(string key, object value) { m_values[key] = value; }

        public object GetValue(string key) => m_values.TryGetValue(key, out var v) ? v : null;
    }

    public class PDFParameter
    {
        public PDFParameter(string name, PDFParameterDictionary dictionary)
        {
            Name = name;
            Dictionary = dictionary;
        }

        public string Name { get; }
        public PDFParameterDictionary Dictionary { get; }
    }
}
