// Stand-in for the host's BendingDetailLevelOfDetail.

namespace Autodesk.Revit.DB.Structure
{
    public enum BendingDetailLevelOfDetail { Fine, FollowView }
}
