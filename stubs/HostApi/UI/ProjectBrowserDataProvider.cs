// Stand-in for the host's project-browser data: the browser tree of a document (its views under
// one group), with the expanded, selected and edited items, for an add-in that draws the browser.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public static class ProjectBrowserDataProvider
    {
        internal class TreeState
        {
            internal List<BrowserItemInfo> Items = new List<BrowserItemInfo>();
            internal HashSet<int> Expanded = new HashSet<int> { 0, 1 };
            internal HashSet<int> Selected = new HashSet<int>();
            internal int FirstVisible;
            internal int Edited = -1;
            internal string Signature;
        }

        private static readonly Dictionary<Document, TreeState> s_states = new Dictionary<Document, TreeState>();
        private static Document s_current;
        private static int s_dragged = -1;

        /// <summary>Whether the add-in's browser replaces the host's own; the stand-in host has no browser of its own.</summary>
        public static bool IsAddinPBEnable() => true;

        internal static TreeState StateOf(Document document)
        {
            if (!s_states.TryGetValue(document, out TreeState state))
            {
                s_states[document] = state = new TreeState();
                UpdateBrowserData(document);
            }
            return state;
        }

        private static string Signature(Document document) =>
            string.Join("|", document.m_elements.Values.OfType<View>().Select(v => v.Id + ":" + v.Name));

        /// <summary>Rebuilds the tree from the document's views; true when it changed or another document's tree was shown.</summary>
        public static bool UpdateBrowserData(Document document)
        {
            bool switched = s_current != document;
            s_current = document;
            TreeState state = StateOf(document);
            string signature = Signature(document);
            if (signature == state.Signature) return switched;
            state.Signature = signature;
            state.Items = new List<BrowserItemInfo>
            {
                new BrowserItemInfo(document.Title, 0, -1, 0, ElementId.InvalidElementId),
                new BrowserItemInfo("Views", 1, 0, 1, ElementId.InvalidElementId),
            };
            foreach (View view in document.m_elements.Values.OfType<View>().OrderBy(v => v.Name))
                state.Items.Add(new BrowserItemInfo(view.Name, state.Items.Count, 1, 2, view.Id));
            return true;
        }

        public static bool ShouldRefreshProjectBrowser() => s_current != null && Signature(s_current) != StateOf(s_current).Signature;
        public static bool IsBrowserDataClean(Document document) => Signature(document) == StateOf(document).Signature;

        public static IList<BrowserItemInfo> GetAllBrowserItems(Document document) => StateOf(document).Items.ToList();
        public static IList<int> GetAllSelectedItemsIndex(Document document) => StateOf(document).Selected.ToList();
        public static IList<int> GetAllExpandedItemsIndex(Document document) => StateOf(document).Expanded.ToList();
        public static IList<int> GetAllActiveItemsIndex(Document document) =>
            StateOf(document).Items.Where(i => i.ViewId == document.ActiveView?.Id).Select(i => i.GetIndex()).ToList();
        public static int GetFirstVisibleItemIndex(Document document) => StateOf(document).FirstVisible;
        public static void SetFirstVisibleItemIndex(Document document, int index) => StateOf(document).FirstVisible = index;

        public static void SelectBrowserItems(IList<int> indices)
        {
            if (s_current == null) return;
            TreeState state = StateOf(s_current);
            state.Selected = new HashSet<int>(indices);
            var views = indices.Where(i => i < state.Items.Count).Select(i => state.Items[i].ViewId).Where(id => id != ElementId.InvalidElementId).ToList();
            new UIDocument(s_current).Selection.SetElementIds(views);
        }

        public static void ExpandOrCollapse(Document document, IList<int> indices, bool expand)
        {
            TreeState state = StateOf(document);
            foreach (int i in indices) { if (expand) state.Expanded.Add(i); else state.Expanded.Remove(i); }
        }

        /// <summary>A double click opens the view of a view item, and expands or collapses a group.</summary>
        public static void OnDoubleClick(Document document, int index)
        {
            BrowserItemInfo item = StateOf(document).Items.ElementAtOrDefault(index);
            if (item == null) return;
            if (document.GetElement(item.ViewId) is View view)
                new UIDocument(document).ActiveView = view;
            else
                ExpandOrCollapse(document, new[] { index }, !StateOf(document).Expanded.Contains(index));
        }

        /// <summary>Starts renaming the selected item.</summary>
        public static void Rename()
        {
            if (s_current == null) return;
            TreeState state = StateOf(s_current);
            state.Edited = state.Selected.DefaultIfEmpty(-1).First();
        }

        /// <summary>Ends renaming: a view item takes the new name as its view's name.</summary>
        public static void EndLabelEdit(Document document, int index, string newLabel)
        {
            TreeState state = StateOf(document);
            state.Edited = -1;
            if (string.IsNullOrEmpty(newLabel) || !(document.GetElement(state.Items.ElementAtOrDefault(index)?.ViewId) is View view))
                return;
            using (var t = new Transaction(document, "Rename view"))
            {
                t.Start();
                view.Name = newLabel;
                t.Commit();
            }
            UpdateBrowserData(document);
        }

        public static void CreateContextMenu(Document document, bool isInSearchMode) { }

        public static void BeginDragTreeItem()
        {
            if (s_current != null) s_dragged = StateOf(s_current).Selected.DefaultIfEmpty(-1).First();
        }

        /// <summary>Dropping ends the drag; views in the stand-in's browser have one group, so nothing moves.</summary>
        public static void DropTreeItem(int dropItemIndex) => s_dragged = -1;
    }
}
