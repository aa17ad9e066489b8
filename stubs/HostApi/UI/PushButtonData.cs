// Stand-in for the host's PushButtonData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string AvailabilityClassName { get; set; }

        internal static PushButton createPushButton(PushButtonData data, bool stacked, string panelId)
        {
            var button = data.Fill(new PushButton(new Autodesk.Windows.RibbonButton()), panelId);
            data.CopyImages(button);
            button.AssemblyName = data.AssemblyName;
            button.ClassName = data.ClassName;
            button.AvailabilityClassName = data.AvailabilityClassName;
            return button;
        }
    }
}
