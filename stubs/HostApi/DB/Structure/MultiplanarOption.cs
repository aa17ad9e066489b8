// Stand-in for the host's MultiplanarOption.

namespace Autodesk.Revit.DB.Structure
{
    public enum MultiplanarOption { IncludeOnlyPlanarCurves, IncludeAllMultiplanarCurves }
}
