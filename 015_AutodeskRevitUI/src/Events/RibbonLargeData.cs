/*
 * Three event-data types with no members of their own; both combo-box types derive from
 * RibbonItemEventArgs, so a handler for the base type also accepts them.
 */
using System;

namespace Autodesk.Revit.UI.Events
{
    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs()
        {
        }
    }

    public class ComboBoxDropDownOpenedEventArgs : RibbonItemEventArgs
    {
        public ComboBoxDropDownOpenedEventArgs()
        {
        }
    }

    public class ComboBoxDropDownClosedEventArgs : RibbonItemEventArgs
    {
        public ComboBoxDropDownClosedEventArgs()
        {
        }
    }

} // namespace Autodesk.Revit.UI.Events
