// Stand-in for the host's BuiltInParameter: the built-in parameters the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        ELEM_TYPE_PARAM = -1000001,
        ALL_MODEL_MARK = -1000002,
    }
}
