// Stand-in for the host's WallUtils: whether a wall joins others at its ends.
namespace Autodesk.Revit.DB
{
    public static class WallUtils
    {
        public static void AllowWallJoinAtEnd(Wall wall, int end) => SetJoin(wall, end, true);

        public static void DisallowWallJoinAtEnd(Wall wall, int end) => SetJoin(wall, end, false);

        private static void SetJoin(Wall wall, int end, bool allowed)
        {
            wall.Document.CheckModifiable();
            wall.m_joinAllowed[end] = allowed;
            wall.Document.MarkModified(wall.Id);
        }
    }
}
