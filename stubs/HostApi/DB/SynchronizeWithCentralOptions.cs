// Stand-in for the host's SynchronizeWithCentralOptions.

namespace Autodesk.Revit.DB
{
    public class SynchronizeWithCentralOptions : System.IDisposable
    {
        public string Comment { get; set; }
        public void Dispose() { }
    }
}
