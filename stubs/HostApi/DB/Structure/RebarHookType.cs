// Stand-in for the host's RebarHookType: a hook type element with its hook angle.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType
    {
        protected RebarHookType() { }
        public double HookAngle { get; set; }
    }
}
