/*
 * Null-tolerant id checks: an id is valid unless it is null or InvalidElementId.
 */
using Autodesk.Revit.DB;

namespace RVT2LMV
{
    public static class ElementIdExtensions
    {
        public static bool IsValid(this ElementId id) => id != null && id != ElementId.InvalidElementId;

        public static bool IsInvalid(this ElementId id) => !id.IsValid();
    }
}
