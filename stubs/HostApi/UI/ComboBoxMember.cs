// Stand-in for the host's ComboBoxMember.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ComboBoxMember : RibbonButton
    {
        internal ComboBoxMember(Autodesk.Windows.RibbonItem item) : base(item) { }
        public override RibbonItemType ItemType => RibbonItemType.ComboBoxMember;
        public string GroupName { get; internal set; }
    }
}
