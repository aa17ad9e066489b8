// Stand-in for the host's BrowserItemInfo.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class BrowserItemInfo
    {
        private readonly string m_name;
        private readonly int m_index, m_parent, m_type;
        internal BrowserItemInfo(string name, int index, int parent, int type, ElementId viewId) { m_name = name; m_index = index; m_parent = parent; m_type = type; ViewId = viewId; }
        internal ElementId ViewId { get; }

        public string GetName() => m_name;
        public int GetIndex() => m_index;
        /// <summary>0 for the root, 1 for a group, 2 for a view.</summary>
        public int GetItemType() => m_type;
        public int GetParentIndex() => m_parent;
        public int GetStateImgIndex(Document document) => document.ActiveView?.Id == ViewId ? 1 : 0;
        public int GetTypeForImage(Document document) => (int?)(document.GetElement(ViewId) as View)?.ViewType ?? -1;
        public bool CanExpandByDoubleClick() => m_type != 2;
        public bool IsEdited(Document document) => ProjectBrowserDataProvider.StateOf(document).Edited == m_index;
    }
}
