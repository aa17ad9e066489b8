// Stand-in for the host's CanExecuteEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class CanExecuteEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal CanExecuteEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy, RevitCommandId commandId) : base(proxy) { CommandId = commandId; }
        public RevitCommandId CommandId { get; }
        public Document ActiveDocument => Data.Document;
        public bool CanExecute { get; set; }
    }
}
