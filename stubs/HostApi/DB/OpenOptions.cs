// Stand-in for the host's OpenOptions.

namespace Autodesk.Revit.DB
{
    public partial class OpenOptions : System.IDisposable
    {
        public bool Audit { get; set; }
        public bool AllowOpeningLocalByWrongUser { get; set; }
        public DetachFromCentralOption DetachFromCentralOption { get; set; }
        private WorksetConfiguration m_worksets;
        public void SetOpenWorksetsConfiguration(WorksetConfiguration config) => m_worksets = config;
        public void Dispose() { }
    }
}
