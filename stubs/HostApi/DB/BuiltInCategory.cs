// Stand-in for the host's BuiltInCategory: the categories the callers name.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_AlignmentElementSupport = -2000001,
        /// <summary>
        /// OST_Walls is -2000002 here but -2000011 in the host, and this stub lists only some of
        /// the host's categories.
        /// </summary>
        OST_Walls = -2000002,
        OST_Levels = -2000003,
        OST_Views = -2000004,
        OST_GenericModel = -2000005,
        OST_Lines = -2000006,
        OST_ElevationLines = -2000007,
        OST_BeamSystem = -2000008,
        OST_RebarBendingDetails = -2000009,
        OST_StructConnections = -2000010,
        ToString = -2000011,
        OST_Floors = -2000100,
        OST_Parts = -2000101,
        OST_Assemblies = -2000102,
        OST_Doors = -2000103,
        OST_Windows = -2000104,
        OST_GenericAnnotation = -2000105,
        OST_Rebar = -2000106,
        OST_StructuralColumns = -2000107,
        OST_StructuralFraming = -2000108,
        OST_StructuralFoundation = -2000109,
    }
}
