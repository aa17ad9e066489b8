// Stand-in for the host's WallUtils.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class WallUtils
    {
        private static readonly HashSet<(ElementId, int)> s_disallowed = new HashSet<(ElementId, int)>();
        /// <summary>
        /// No check that end is 0 or 1, which the host requires.
        /// </summary>
        public static void AllowWallJoinAtEnd(Wall wall, int end) { wall.Document.CheckModifiable(); s_disallowed.Remove((wall.Id, end)); }
        public static void DisallowWallJoinAtEnd(Wall wall, int end) { wall.Document.CheckModifiable(); s_disallowed.Add((wall.Id, end)); }
    }
}
