// Stand-in for the host's RibbonItemType.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public enum RibbonItemType { PushButton, PulldownButton, SplitButton, ToggleButton, RadioButtonGroup, ComboBoxMember, ComboBox, TextBox, SplitButtonWithText }
}
