// Stand-in for the host's RebarMode.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarMode { Single, FreeForm, StandardBar }
}
