// Stand-in for the host's BuiltInParameter: the built-in parameters the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        ELEM_TYPE_PARAM = -1000001,
        ALL_MODEL_MARK = -1000002,
        ALIGNMENT_NAME = -1000003,
        ALIGNMENT_DESCRIPTION = -1000004,
        ALIGNMENT_DISPLAYED_START_STATION = -1000005,
        ALIGNMENT_DISPLAYED_END_STATION = -1000006,
    }
}
