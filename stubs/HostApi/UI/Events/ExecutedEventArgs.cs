// Stand-in for the host's ExecutedEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ExecutedEventArgs : Autodesk.Revit.DB.Events.RevitAPISingleEventArgs
    {
        internal ExecutedEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy, RevitCommandId commandId) : base(proxy) { CommandId = commandId; }
        public RevitCommandId CommandId { get; }
        public Document ActiveDocument => Data.Document;
    }
}
