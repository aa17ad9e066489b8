// Stand-in for the host's RibbonItem.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RibbonItem
    {
        private readonly Autodesk.Windows.RibbonItem m_item;
        private ContextualHelp m_help;

        internal RibbonItem(Autodesk.Windows.RibbonItem item) { m_item = item; }

        internal Autodesk.Windows.RibbonItem getRibbonItem() => m_item;

        /// <summary>The id of an item added under a panel (or a pulldown) is the parent's id and the item's name.</summary>
        internal static string generateId(string parentId, string name) => "CustomCtrl_%" + parentId + "%" + name;

        public string Name => m_item.Name;
        public string ToolTip { get => m_item.ToolTip as string; set => m_item.ToolTip = value; }
        public string LongDescription { get => m_item.Description; set => m_item.Description = value; }
        public bool Enabled { get => m_item.IsEnabled; set => m_item.IsEnabled = value; }
        public bool Visible { get => m_item.IsVisible; set => m_item.IsVisible = value; }
        public virtual RibbonItemType ItemType => RibbonItemType.PushButton;
        public void SetContextualHelp(ContextualHelp help) => m_help = help;
    }
}
