// Stand-in for the host's ComboBoxCurrentChangedEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ComboBoxCurrentChangedEventArgs : RibbonItemEventArgs
    {
        internal ComboBoxCurrentChangedEventArgs(ComboBoxMember oldValue, ComboBoxMember newValue) { OldValue = oldValue; NewValue = newValue; }
        public ComboBoxMember OldValue { get; }
        public ComboBoxMember NewValue { get; }
    }
}
