// Stand-in for the host's ToggleButton.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ToggleButton : PushButton
    {
        internal ToggleButton(Autodesk.Windows.RibbonItem item) : base(item) { }
        public override RibbonItemType ItemType => RibbonItemType.ToggleButton;
    }
}
