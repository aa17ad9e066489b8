// Stand-in for the host's WorksetConfiguration.

namespace Autodesk.Revit.DB
{
    public class WorksetConfiguration : System.IDisposable
    {
        public WorksetConfiguration(WorksetConfigurationOption option) { Option = option; }
        public WorksetConfigurationOption Option { get; }
        public void Dispose() { }
    }
}
