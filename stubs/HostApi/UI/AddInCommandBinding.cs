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

        /// <summary>
        /// Runs the bound command: BeforeExecuted (which may cancel), CanExecute (available unless a
        /// handler says otherwise), then Executed; the UI application is the sender of each.
        /// </summary>
        internal string Run(UIApplication application, Document activeDocument)
        {
            var before = new EventArgsProxy { Document = activeDocument, Cancellable = true };
            BeforeExecuted?.Invoke(application, new BeforeExecutedEventArgs(before, RevitCommandId));
            if (before.Cancelled)
                return "cancelled before it ran";
            if (CanExecute != null)
            {
                var can = new CanExecuteEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId) { CanExecute = true };
                CanExecute(application, can);
                if (!can.CanExecute)
                    return "not available";
            }
            if (Executed == null)
                return "run by the host";
            Executed(application, new ExecutedEventArgs(new EventArgsProxy { Document = activeDocument }, RevitCommandId));
            return "run by the add-in";
        }
    }
}
