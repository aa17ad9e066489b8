// Stand-in for the host's DirectShapeTargetViewType.

namespace Autodesk.Revit.DB
{
    public enum DirectShapeTargetViewType { Default, Plan, ThreeDimensional }
}
