// Stand-in for the host's PushButton.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class PushButton : RibbonButton
    {
        internal PushButton(Autodesk.Windows.RibbonItem item) : base(item) { }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string AvailabilityClassName { get; set; }
    }
}
