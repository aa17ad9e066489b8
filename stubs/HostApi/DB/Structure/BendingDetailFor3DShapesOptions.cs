// Stand-in for the host's BendingDetailFor3DShapesOptions.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailFor3DShapesOptions { Isometric, Plan, ProjectedAndPerpendicularSegments, ShowIn3D }
}
