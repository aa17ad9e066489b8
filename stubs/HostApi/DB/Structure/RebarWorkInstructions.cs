// Stand-in for the host's RebarWorkInstructions.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarWorkInstructions { Bent, Straight }
}
