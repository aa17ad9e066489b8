// Stand-in for the host's TextBox.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class TextBox : RibbonItem
    {
        internal TextBox(Autodesk.Windows.RibbonTextBox item) : base(item) { }

        public override RibbonItemType ItemType => RibbonItemType.TextBox;

        public object Value { get => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Value; set => ((Autodesk.Windows.RibbonTextBox)getRibbonItem()).Value = value; }
        public double Width { get; set; }
    }
}
