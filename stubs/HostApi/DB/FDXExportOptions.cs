// Stand-in for the host's options of a property export to the cloud data-exchange service.
namespace Autodesk.Revit.DB
{
    public class FDXExportOptions
    {
        private ElementFilter m_filter;

        public ElementId ViewId { get; set; } = ElementId.InvalidElementId;
        public string SourceFileVersionUrn { get; set; }
        public bool ShouldExportGeometry { get; set; } = true;
        public bool IsIncrementalExport { get; set; }
        public string LogOutputPath { get; set; }

        public void SetElementFilter(ElementFilter filter) { m_filter = filter; }
        public ElementFilter GetElementFilter() => m_filter;
    }
}
