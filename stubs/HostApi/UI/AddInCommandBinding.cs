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

        /// <summary>The UI application that made the binding: the sender of its events, as in the host.</summary>
        internal UIApplication Application { get; set; }

        public event EventHandler<BeforeExecutedEventArgs> BeforeExecuted;
        public event EventHandler<CanExecuteEventArgs> CanExecute;
        public event EventHandler<ExecutedEventArgs> Executed;

        private object Sender => (object)Application ?? this;

        /// <summary>Runs the bound command: BeforeExecuted (which may cancel), CanExecute, then Executed.</summary>
        internal string Run(Document activeDocument)
        {
            var before = new EventArgsProxy { Document = activeDocument, Cancellable = true };
            BeforeExecuted?.Invoke(Sender, new BeforeExecutedEventArgs(before, RevitCommandId));
            if (before.Cancelled)
                return "cancelled before it ran";
            if (CanExecute != null)
            {
                var can = new CanExecuteEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId);
                CanExecute(Sender, can);
                if (!can.CanExecute)
                    return "not available";
            }
            if (Executed == null)
                return "run by the host";
            Executed(Sender, new ExecutedEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId));
            return "run by the add-in";
        }
    }
}
