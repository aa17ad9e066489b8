// Stand-in helper of the host's project browser: one document's tree as last built, and its
// selection, expanded folders, first visible item and the item being renamed.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    internal class ProjectBrowserState
    {
        internal IList<ProjectBrowserItemInfo> Items = new List<ProjectBrowserItemInfo>();
        internal readonly HashSet<int> Selected = new HashSet<int>();
        internal readonly HashSet<int> Expanded = new HashSet<int> { 1 };
        internal int FirstVisible;
        internal int EditedIndex = -1;
    }
}
