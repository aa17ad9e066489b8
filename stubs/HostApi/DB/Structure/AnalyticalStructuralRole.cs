// Stand-in for the host's AnalyticalStructuralRole.

namespace Autodesk.Revit.DB.Structure
{
    public enum AnalyticalStructuralRole { StructuralRoleUndefined, StructuralRoleNonStructural, StructuralRoleBeam, StructuralRoleColumn, StructuralRoleFloor, StructuralRoleWall, StructuralRoleAutoSlab, StructuralRoleAutoWall }
}
