// Stand-in for the host's RebarShapeDefinition.

namespace Autodesk.Revit.DB.Structure
{
    public abstract class RebarShapeDefinition : System.IDisposable
    {
        public void Dispose() { }
    }
}
