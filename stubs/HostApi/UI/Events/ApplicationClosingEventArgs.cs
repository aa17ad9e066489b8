// Stand-in for the host's ApplicationClosingEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ApplicationClosingEventArgs : Autodesk.Revit.DB.Events.RevitAPIPreEventArgs
    {
        internal ApplicationClosingEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy) : base(proxy) { }
    }
}
