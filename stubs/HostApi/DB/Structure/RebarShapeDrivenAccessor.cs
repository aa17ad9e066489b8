// Stand-in for the host's RebarShapeDrivenAccessor.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeDrivenAccessor : System.IDisposable
    {
        internal RebarShapeDrivenAccessor() { }
        public void Dispose() { }
    }
}
