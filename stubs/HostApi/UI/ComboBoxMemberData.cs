// Stand-in for the host's ComboBoxMemberData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ComboBoxMemberData : ButtonData
    {
        public ComboBoxMemberData(string name, string text) : base(name, text) { }
        public string GroupName { get; set; }
    }
}
