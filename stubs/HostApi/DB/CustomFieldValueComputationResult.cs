// Stand-in for the host's CustomFieldValueComputationResult.

namespace Autodesk.Revit.DB
{
    public enum CustomFieldValueComputationResult { Succeeded, Varies, Failed }
}
