// Stand-in for the host's RebarShapeConstraint.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeConstraint : System.IDisposable
    {
        internal RebarShapeConstraint() { }
        public void Dispose() { }
    }
}
