// Stand-in for the host's RebarShapeDrivenAccessor.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeDrivenAccessor : System.IDisposable
    {
        internal RebarShapeDrivenAccessor() { }
        public void Dispose() { }
    }
}
