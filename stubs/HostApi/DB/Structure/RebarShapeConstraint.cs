// Stand-in for the host's RebarShapeConstraint.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public partial class RebarShapeConstraint : System.IDisposable
    {
        internal RebarShapeConstraint() { }
        public void Dispose() { }
    }
}
