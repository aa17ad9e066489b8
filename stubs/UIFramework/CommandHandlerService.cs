// Stand-in for the host UI framework's command handler service: invoking a host command by its id
// posts it to the host, which runs it when the current command has ended.
using System;
using Autodesk.Revit.UI;

namespace UIFrameworkServices
{
    public static class CommandHandlerService
    {
        public static void invokeCommandHandler(string commandId)
        {
            RevitCommandId id = RevitCommandId.LookupCommandId(commandId)
                ?? throw new ArgumentException("Unknown command: " + commandId, nameof(commandId));
            UIApplication app = UIApplication.Session
                ?? throw new InvalidOperationException("The host has no UI application to run " + commandId + ".");
            app.PostCommand(id);
        }
    }
}
