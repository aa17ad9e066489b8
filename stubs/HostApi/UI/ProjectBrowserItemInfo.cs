// Stand-in for one item of the host's project browser: the document (root), a folder, or a view,
// by its index in the tree and its parent's.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class ProjectBrowserItemInfo
    {
        internal const int Root = 0, Folder = 1, ViewItem = 2;

        internal ProjectBrowserItemInfo(int index, string name, int itemType, int parentIndex, View view)
        {
            Index = index; Name = name; ItemType = itemType; ParentIndex = parentIndex; View = view;
        }

        internal int Index { get; }
        internal string Name { get; }
        internal int ItemType { get; }
        internal int ParentIndex { get; }
        internal View View { get; }

        public string GetName() => Name;
        public int GetIndex() => Index;
        public int GetItemType() => ItemType;
        public int GetParentIndex() => ParentIndex;

        /// <summary>1 for the document's active view or an expanded folder, else 0.</summary>
        public int GetStateImgIndex(Document document) =>
            View != null ? (View.Id == document.ActiveView?.Id ? 1 : 0) : (ProjectBrowserDataProvider.StateOf(document).Expanded.Contains(Index) ? 1 : 0);

        /// <summary>A view's type picks its image; folders have none (-1).</summary>
        public int GetTypeForImage(Document document) => View == null ? -1 : (int)View.ViewType;

        public bool CanExpandByDoubleClick() => View == null;

        public bool IsEdited(Document document) => ProjectBrowserDataProvider.StateOf(document).EditedIndex == Index;

        internal string Key => ItemType + "/" + ParentIndex + "/" + Name;
    }
}
