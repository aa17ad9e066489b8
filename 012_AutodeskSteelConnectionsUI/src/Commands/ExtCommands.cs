/*
 * Binds each entry of a table of host command ids to a handler at start-up and removes those
 * bindings at shutdown. The handlers work on the active document and journal their results, and
 * they do nothing when no document is active.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.SteelConnectionsDB;

namespace Autodesk.SteelConnectionsUI.Commands
{
    /// <summary>
    /// The add-in's commands, bound to the host's command ids: the steel model audit and the
    /// fix-up of custom connection names. Each writes its result to the journal.
    /// </summary>
    internal static class ExtCommands
    {
        internal const string AuditCommand = "ID_STEEL_CONNECTIONS_AUDIT";
        internal const string FixCustomNamesCommand = "ID_STEEL_CONNECTIONS_FIX_CUSTOM_NAMES";

        /// <summary>
        /// RegisterCommands and UnRegisterCommands both walk this table, so a command added here is
        /// bound and unbound alike.
        /// </summary>
        private static readonly Dictionary<string, EventHandler<ExecutedEventArgs>> s_commands = new Dictionary<string, EventHandler<ExecutedEventArgs>>
        {
            { AuditCommand, Audit },
            { FixCustomNamesCommand, FixCustomNames },
        };

        internal static void RegisterCommands(UIControlledApplication application)
        {
            foreach (var command in s_commands)
            {
                // The binding's Executed handler runs in place of the host's own command.
                AddInCommandBinding binding = application.CreateAddInCommandBinding(RevitCommandId.LookupCommandId(command.Key));
                binding.Executed += command.Value;
            }
        }

        internal static void UnRegisterCommands(UIControlledApplication application)
        {
            // Removal goes through the UIApplication behind the controlled application.
            foreach (string name in s_commands.Keys)
                application.getUIApplication().RemoveAddInCommandBinding(RevitCommandId.LookupCommandId(name));
        }

        private static void Audit(object sender, ExecutedEventArgs e)
        {
            Document doc = e.ActiveDocument;
            // Without an active document nothing runs; the audit text is journaled without a
            // timestamp.
            if (doc != null)
                doc.Application.WriteJournalComment("Steel connections audit: " + AuditHelper.CheckCurrentModel(doc), false);
        }

        private static void FixCustomNames(object sender, ExecutedEventArgs e)
        {
            Document doc = e.ActiveDocument;
            if (doc != null)
            {
                int nUpdated;
                var result = AuditHelper.CheckCustomConnections(doc, null, out nUpdated);
                // For example, a result r with three updated connections journals "Steel
                // connections custom names: r, 3 updated".
                doc.Application.WriteJournalComment("Steel connections custom names: " + result + ", " + nUpdated + " updated", false);
            }
        }
    }
}
