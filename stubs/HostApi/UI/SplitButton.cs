// Stand-in for the host's SplitButton.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class SplitButton : PulldownButton
    {
        internal SplitButton(Autodesk.Windows.RibbonSplitButton item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.SplitButton;

        public bool IsSynchronizedWithCurrentItem
        {
            get => ((Autodesk.Windows.RibbonSplitButton)getRibbonItem()).IsSynchronizedWithCurrentItem;
            set => ((Autodesk.Windows.RibbonSplitButton)getRibbonItem()).IsSynchronizedWithCurrentItem = value;
        }

        public PushButton CurrentButton
        {
            get
            {
                var current = ((Autodesk.Windows.RibbonSplitButton)getRibbonItem()).Current;
                foreach (PushButton b in GetItems()) if (b.getRibbonItem() == current) return b;
                return GetItems().Count > 0 ? GetItems()[0] : null;
            }
            set => ((Autodesk.Windows.RibbonSplitButton)getRibbonItem()).Current = value?.getRibbonItem();
        }
    }
}
