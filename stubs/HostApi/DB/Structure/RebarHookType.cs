// Stand-in for the host's RebarHookType: a hook type element (the stand-in's bars have no hooks).
namespace Autodesk.Revit.DB.Structure
{
    public class RebarHookType : ElementType
    {
        protected RebarHookType() { }
    }
}
