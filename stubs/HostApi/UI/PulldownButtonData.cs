// Stand-in for the host's PulldownButtonData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }

        internal static PulldownButton createPulldownButton(PulldownButtonData data, bool stacked, string panelId)
        {
            var button = data.Fill(new PulldownButton(new Autodesk.Windows.RibbonSplitButton { IsSplit = false }), panelId);
            data.CopyImages(button);
            return button;
        }
    }
}
