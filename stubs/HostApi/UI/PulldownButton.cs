// Stand-in for the host's PulldownButton.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class PulldownButton : RibbonButton
    {
        private readonly List<PushButton> m_items = new List<PushButton>();

        internal PulldownButton(Autodesk.Windows.RibbonSplitButton item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.PulldownButton;

        public void AddSeparator() => ((Autodesk.Windows.RibbonSplitButton)getRibbonItem()).Items.Add(new Autodesk.Windows.RibbonSeparator());

        /// <summary>
        /// Always empty in this stub; Revit returns the push buttons added.
        /// </summary>
        public IList<PushButton> GetItems() => m_items.ToArray();
    }
}
