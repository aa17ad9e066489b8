// Stand-in for the host's RibbonItemData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name, string text)
        {
            APIUtils.verifyNameValid(name, "name");
            Name = name;
            Text = text;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        internal ContextualHelp Help { get; private set; }

        public void SetContextualHelp(ContextualHelp contextualHelp) => Help = contextualHelp;

        /// <summary>Copies the common settings onto the ribbon item made from this data.</summary>
        internal T Fill<T>(T item, string panelId) where T : RibbonItem
        {
            item.getRibbonItem().Id = RibbonItem.generateId(panelId, Name);
            item.getRibbonItem().Name = Name;
            item.getRibbonItem().Text = Text;
            item.ToolTip = ToolTip;
            item.LongDescription = LongDescription;
            if (Help != null) item.SetContextualHelp(Help);
            return item;
        }
    }
}
