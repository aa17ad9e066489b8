// Stand-in for the host's ToggleButtonData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ToggleButtonData : PushButtonData
    {
        public ToggleButtonData(string name, string text) : base(name, text, null, null) { }
        public ToggleButtonData(string name, string text, string assemblyName, string className) : base(name, text, assemblyName, className) { }
    }
}
