// Stand-in for the host's RebarHookType.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType
    {
        internal RebarHookType() { }
        public double HookAngle { get; set; }
    }
}
