// Stand-in for the host's AnalyticalStructuralRole: what an analytical element stands for.
namespace Autodesk.Revit.DB.Structure
{
    public enum AnalyticalStructuralRole
    {
        StructuralRoleUndefined,
        StructuralRoleBeam,
        StructuralRoleColumn,
        StructuralRoleMember,
        StructuralRoleFloor,
        StructuralRoleWall,
        StructuralRoleNonStructural,
        StructuralRoleAutoWall,
        StructuralRoleAutoSlab,
    }
}
