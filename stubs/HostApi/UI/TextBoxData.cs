// Stand-in for the host's TextBoxData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class TextBoxData : RibbonItemData
    {
        public TextBoxData(string name) : base(name, name) { }

        internal static TextBox createTextBox(TextBoxData data, string panelId) =>
            data.Fill(new TextBox(new Autodesk.Windows.RibbonTextBox()), panelId);
    }
}
