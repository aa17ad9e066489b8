// Stand-in for the host's TransactWithCentralOptions.

namespace Autodesk.Revit.DB
{
    public class TransactWithCentralOptions : System.IDisposable
    {
        public void Dispose() { }
    }
}
