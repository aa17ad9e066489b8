// Stand-in for the host's RebarShapeMultiplanarDefinition.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarShapeMultiplanarDefinition : System.IDisposable
    {
        internal RebarShapeMultiplanarDefinition() { }
        public void Dispose() { }
    }
}
