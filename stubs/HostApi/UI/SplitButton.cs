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
    }
}
