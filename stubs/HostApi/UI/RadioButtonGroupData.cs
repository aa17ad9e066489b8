// Stand-in for the host's RadioButtonGroupData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RadioButtonGroupData : RibbonItemData
    {
        public RadioButtonGroupData(string name) : base(name, name) { }

        internal static RadioButtonGroup createRadioButtonGroup(RadioButtonGroupData data, string panelId) =>
            data.Fill(new RadioButtonGroup(new Autodesk.Windows.RibbonRadioButtonGroup()), panelId);
    }
}
