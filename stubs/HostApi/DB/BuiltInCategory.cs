// Stand-in for the host's BuiltInCategory: the categories the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_AlignmentElementSupport = -2000001,
        OST_Walls = -2000002,
        OST_Levels = -2000003,
        OST_Views = -2000004,
        OST_GenericModel = -2000005,
        OST_Floors = -2000006,
        OST_Parts = -2000007,
        OST_Assemblies = -2000008,
        OST_Doors = -2000009,
        OST_Windows = -2000010,
        OST_GenericAnnotation = -2000011,
        OST_Rebar = -2000012,
        OST_StructuralColumns = -2000013,
        OST_StructuralFraming = -2000014,
        OST_StructuralFoundation = -2000015,
    }
}
