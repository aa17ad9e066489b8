// Stand-in for the host's RebarFreeFormValidationResult.

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarFreeFormValidationResult { Success, CurvesAreNotContinuous }
}
