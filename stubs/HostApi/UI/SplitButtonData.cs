// Stand-in for the host's SplitButtonData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class SplitButtonData : PulldownButtonData
    {
        public SplitButtonData(string name, string text) : base(name, text) { }

        internal static SplitButton createSplitButton(SplitButtonData data, bool stacked, string panelId)
        {
            var button = data.Fill(new SplitButton(new Autodesk.Windows.RibbonSplitButton()), panelId);
            data.CopyImages(button);
            return button;
        }
    }
}
