// Stand-in for the host's WorksharingSaveAsOptions.

namespace Autodesk.Revit.DB
{
    public class WorksharingSaveAsOptions : System.IDisposable
    {
        public bool SaveAsCentral { get; set; }
        public SimpleWorksetConfiguration OpenWorksetsDefault { get; set; }
        public void Dispose() { }
    }
}
