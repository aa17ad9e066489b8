// Stand-in for the host's FormatValueOptions.

namespace Autodesk.Revit.DB
{
    public class FormatValueOptions : System.IDisposable
    {
        private FormatOptions m_options;
        public bool UseDefault => m_options == null;
        public FormatOptions GetFormatOptions() => m_options ?? new FormatOptions();
        public void SetFormatOptions(FormatOptions options) => m_options = options;
        public void Dispose() { }
    }
}
