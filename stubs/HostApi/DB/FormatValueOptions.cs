// Stand-in for the host's FormatValueOptions: the format options a value is written with.

namespace Autodesk.Revit.DB
{
    public class FormatValueOptions : System.IDisposable
    {
        private FormatOptions m_options;
        public FormatOptions GetFormatOptions() => m_options;
        public void SetFormatOptions(FormatOptions formatOptions) => m_options = formatOptions;
        public void Dispose() { }
    }
}
