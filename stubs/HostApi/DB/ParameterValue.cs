// Stand-in for the host's ParameterValue.

namespace Autodesk.Revit.DB
{
    public abstract class ParameterValue : System.IDisposable
    {
        public void Dispose() { }
    }
}
