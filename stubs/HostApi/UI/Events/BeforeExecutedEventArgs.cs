// Stand-in for the host's BeforeExecutedEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class BeforeExecutedEventArgs : Autodesk.Revit.DB.Events.RevitAPIPreEventArgs
    {
        internal BeforeExecutedEventArgs(Autodesk.Revit.Proxy.EventArgsProxy proxy, RevitCommandId commandId) : base(proxy) { CommandId = commandId; }
        public RevitCommandId CommandId { get; }
        public Document ActiveDocument => Data.Document;
        public bool UsingCommandData { get; set; }
    }
}
