// Stand-in for the host's project browser data: the browser tree of a document (the document,
// "Views (all)", one folder per kind of view, the views by name), its status, and what the user
// does in it (select, expand, double-click, rename, drag, context menu). The add-in browser shows
// it unless the host's debug mode "UseBuiltInProjectBrowser" is set.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;

namespace Autodesk.Revit.UI
{
    public static class ProjectBrowserDataProvider
    {
        private static readonly ConditionalWeakTable<Document, ProjectBrowserState> s_states = new ConditionalWeakTable<Document, ProjectBrowserState>();
        private static Document s_current;
        private static List<ProjectBrowserItemInfo> s_dragged = new List<ProjectBrowserItemInfo>();

        internal static ProjectBrowserState StateOf(Document document) => s_states.GetOrCreateValue(document);

        private static List<ProjectBrowserItemInfo> Build(Document document)
        {
            var items = new List<ProjectBrowserItemInfo>
            {
                new ProjectBrowserItemInfo(0, document.Title, ProjectBrowserItemInfo.Root, -1, null),
                new ProjectBrowserItemInfo(1, "Views (all)", ProjectBrowserItemInfo.Folder, 0, null),
            };
            var views = document.m_elements.Values.OfType<View>().Where(v => !v.IsTemplate);
            foreach (var group in views.GroupBy(v => v.ViewType).OrderBy(g => g.Key.ToString()))
            {
                int folder = items.Count;
                items.Add(new ProjectBrowserItemInfo(folder, group.Key.ToString(), ProjectBrowserItemInfo.Folder, 1, null));
                foreach (View view in group.OrderBy(v => v.Name))
                    items.Add(new ProjectBrowserItemInfo(items.Count, view.Name, ProjectBrowserItemInfo.ViewItem, folder, view));
            }
            return items;
        }

        public static bool IsAddinPBEnable() => !Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("UseBuiltInProjectBrowser");

        /// <summary>No refresh while the user renames an item.</summary>
        public static bool ShouldRefreshProjectBrowser() => s_current == null || StateOf(s_current).EditedIndex < 0;

        public static bool IsBrowserDataClean(Document document) =>
            StateOf(document).Items.Select(i => i.Key).SequenceEqual(Build(document).Select(i => i.Key));

        /// <summary>Rebuilds the document's tree; true when it changed or another document's tree was shown.</summary>
        public static bool UpdateBrowserData(Document document)
        {
            bool changed = !IsBrowserDataClean(document) || s_current != document;
            StateOf(document).Items = Build(document);
            s_current = document;
            return changed;
        }

        public static IList<ProjectBrowserItemInfo> GetAllBrowserItems(Document document) => StateOf(document).Items;
        public static IList<int> GetAllSelectedItemsIndex(Document document) => StateOf(document).Selected.OrderBy(i => i).ToList();
        public static IList<int> GetAllExpandedItemsIndex(Document document) => StateOf(document).Expanded.OrderBy(i => i).ToList();
        public static int GetFirstVisibleItemIndex(Document document) => StateOf(document).FirstVisible;
        public static void SetFirstVisibleItemIndex(Document document, int index) => StateOf(document).FirstVisible = index;

        public static IList<int> GetAllActiveItemsIndex(Document document) =>
            StateOf(document).Items.Where(i => i.View != null && i.View.Id == document.ActiveView?.Id).Select(i => i.Index).ToList();

        public static void SelectBrowserItems(IList<int> indexes)
        {
            if (s_current == null)
                return;
            ProjectBrowserState state = StateOf(s_current);
            state.Selected.Clear();
            state.Selected.UnionWith(indexes.Where(i => i > 0 && i < state.Items.Count));
            s_current.Application.RaiseProjectBrowserDataChanged(s_current, true, false);
        }

        public static void ExpandOrCollapse(Document document, IList<int> indexes, bool expand)
        {
            ProjectBrowserState state = StateOf(document);
            foreach (int index in indexes)
                if (expand) state.Expanded.Add(index); else state.Expanded.Remove(index);
            document.Application.RaiseProjectBrowserDataChanged(document, true, false);
        }

        /// <summary>A view opens; a folder opens or closes.</summary>
        public static void OnDoubleClick(Document document, int index)
        {
            ProjectBrowserItemInfo item = Item(document, index);
            if (item?.View != null)
                new UIDocument(document).ActiveView = item.View;
            else if (item != null)
                ExpandOrCollapse(document, new[] { index }, !StateOf(document).Expanded.Contains(index));
        }

        /// <summary>Starts renaming the one selected view.</summary>
        public static void Rename()
        {
            if (s_current == null)
                return;
            ProjectBrowserState state = StateOf(s_current);
            if (state.Selected.Count == 1 && Item(s_current, state.Selected.Single())?.View != null)
            {
                state.EditedIndex = state.Selected.Single();
                s_current.Application.RaiseProjectBrowserDataChanged(s_current, false, false);
            }
        }

        /// <summary>Ends a rename: the view takes the new name (in a transaction of its own).</summary>
        public static void EndLabelEdit(Document document, int index, string newLabel)
        {
            ProjectBrowserState state = StateOf(document);
            state.EditedIndex = -1;
            View view = Item(document, index)?.View;
            if (view == null || string.IsNullOrWhiteSpace(newLabel) || newLabel == view.Name)
                return;
            using (var t = new Transaction(document, "Rename View"))
            {
                t.Start();
                view.Name = newLabel;
                t.Commit();
            }
        }

        public static void BeginDragTreeItem()
        {
            s_dragged = s_current == null ? new List<ProjectBrowserItemInfo>()
                : StateOf(s_current).Selected.Select(i => Item(s_current, i)).Where(i => i?.View != null).ToList();
        }

        public static void DropTreeItem(int dropItemIndex)
        {
            if (s_dragged.Count > 0 && s_current != null)
                HostUser.WriteJournal("Dropped " + string.Join(", ", s_dragged.Select(i => i.Name)) + " on " + Item(s_current, dropItemIndex)?.Name);
            s_dragged = new List<ProjectBrowserItemInfo>();
        }

        public static void CreateContextMenu(Document document, bool isInSearchMode)
        {
            var names = StateOf(document).Selected.Select(i => Item(document, i)?.Name).Where(n => n != null);
            HostUser.WriteJournal("Context menu" + (isInSearchMode ? " (search)" : "") + " for: " + string.Join(", ", names));
        }

        private static ProjectBrowserItemInfo Item(Document document, int index)
        {
            IList<ProjectBrowserItemInfo> items = StateOf(document).Items;
            return index >= 0 && index < items.Count ? items[index] : null;
        }
    }
}
