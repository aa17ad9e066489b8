// Stand-in for the host's BuiltInParameter: the built-in parameters the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        ELEM_TYPE_PARAM = -1000001,
        ALL_MODEL_MARK = -1000002,
        VIEW_PHASE = -1000003,
        SPACE_ASSOC_PHASE_CALC = -1000004,
        BASEPOINT_ELEVATION_PARAM = -1000005,
        REBAR_MATERIAL_PARAM = -1000006,
    }
}
