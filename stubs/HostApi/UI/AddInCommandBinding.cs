// Stand-in for the host's AddInCommandBinding: an add-in's replacement of a host command.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public class AddInCommandBinding
    {
        internal AddInCommandBinding(RevitCommandId commandId) { RevitCommandId = commandId; }

        public RevitCommandId RevitCommandId { get; }

        public event EventHandler<BeforeExecutedEventArgs> BeforeExecuted;
        public event EventHandler<CanExecuteEventArgs> CanExecute;
        public event EventHandler<ExecutedEventArgs> Executed;

        /// <summary>Runs the bound command: BeforeExecuted (which may cancel), CanExecute, then Executed.</summary>
        internal string Run(Document activeDocument)
        {
            var before = new EventArgsProxy { Document = activeDocument, Cancellable = true };
            BeforeExecuted?.Invoke(this, new BeforeExecutedEventArgs(before, RevitCommandId));
            if (before.Cancelled)
                return "cancelled before it ran";
            if (CanExecute != null)
            {
                var can = new CanExecuteEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId);
                CanExecute(this, can);
                if (!can.CanExecute)
                    return "not available";
            }
            if (Executed == null)
                return "run by the host";
            Executed(this, new ExecutedEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId));
            return "run by the add-in";
        }
    }
}
