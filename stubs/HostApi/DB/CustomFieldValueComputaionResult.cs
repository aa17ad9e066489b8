// Stand-in for the host's CustomFieldValueComputaionResult.

namespace Autodesk.Revit.DB
{
    public enum CustomFieldValueComputaionResult { Aborted, NotApplicable, Succeeded }
}
