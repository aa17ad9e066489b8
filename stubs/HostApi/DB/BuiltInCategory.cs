// Stand-in for the host's BuiltInCategory: the categories the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_AlignmentElementSupport = -2000001,
        OST_BeamSystem = -2000002,
        OST_Floors = -2000003,
        OST_GenericAnnotation = -2000004,
        OST_GenericModel = -2000005,
        OST_Levels = -2000006,
        OST_Lines = -2000007,
        OST_Rebar = -2000008,
        OST_RebarBendingDetails = -2000009,
        OST_StructConnections = -2000010,
        OST_StructuralColumns = -2000011,
        OST_StructuralFoundation = -2000012,
        OST_StructuralFraming = -2000013,
        OST_Views = -2000014,
        OST_Walls = -2000015,
        OST_ElevationLines = -2000110,
        OST_Parts = -2000111,
        OST_Assemblies = -2000112,
        OST_Doors = -2000113,
        OST_Windows = -2000114,
    }
}
