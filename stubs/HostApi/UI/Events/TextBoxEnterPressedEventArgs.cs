// Stand-in for the host's TextBoxEnterPressedEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class TextBoxEnterPressedEventArgs : RibbonItemEventArgs
    {
        internal TextBoxEnterPressedEventArgs() { }
    }
}
