// Stand-in for the host's AnalyticalStructuralRole.

namespace Autodesk.Revit.DB.Structure
{
    public enum AnalyticalStructuralRole { StructuralRoleUnset, StructuralRoleBeam, StructuralRoleColumn, StructuralRoleMember, StructuralRoleFloor, StructuralRoleWall, StructuralRoleFoundation, StructuralRolePanel, StructuralRoleUndefined, StructuralRoleNonStructural, StructuralRoleAutoWall, StructuralRoleAutoSlab }
}
