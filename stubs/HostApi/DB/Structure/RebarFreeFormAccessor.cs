// Stand-in for the host's RebarFreeFormAccessor.

namespace Autodesk.Revit.DB.Structure
{
    public class RebarFreeFormAccessor : System.IDisposable
    {
        public RebarWorkInstructions WorkshopInstructions { get; set; } = RebarWorkInstructions.Straight;
        public void Dispose() { }
    }
}
