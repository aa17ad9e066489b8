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
        VIEW_PHASE = -1000013,
        SPACE_ASSOC_PHASE_CALC = -1000014,
        BASEPOINT_ELEVATION_PARAM = -1000015,
        REBAR_MATERIAL_PARAM = -1000016,
    }
}
