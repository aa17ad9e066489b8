// Stand-in for the host's ComboBoxData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ComboBoxData : RibbonItemData
    {
        public ComboBoxData(string name) : base(name, name) { }

        internal static ComboBox createComboBox(ComboBoxData data, string panelId) =>
            data.Fill(new ComboBox(new Autodesk.Windows.RibbonCombo()), panelId);
    }
}
