/*
 * Takes over eight Revit commands, looked up by id string, through add-in bindings. Each binding
 * gets its own CanExecute check, while all of them share ExecuteCommand, which finds the matching
 * CommandData by numeric command id in CommandMap. ExecuteCommand checks the GPU, initializes
 * Datasmith on first use from the active document, then calls the entry's ExecuteFunc, logging any
 * exception instead of rethrowing it. Several execute functions first move the Direct Link's sync
 * view to the active 3D view before handing off to the exporter's command.
 */
using System;
using System.Collections.Generic;
using DatasmithRevitExporter;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;


namespace TwinmotionForRevit
{
    /// <summary>
    /// Pairs a command id string with its enablement handler and the function that ExecuteCommand
    /// calls for it.
    /// </summary>
    public class CommandData
    {
        public string CommandId;
        public EventHandler<CanExecuteEventArgs> CanExecuteFunc;
        public ExecuteFunc ExecuteFunc;
    }

    public class TwinmotionCommands
    {
        /// <summary>
        /// Keyed by the numeric command id; OverrideCommands fills it and ExecuteCommand reads it.
        /// </summary>
        static private Dictionary<uint, CommandData> CommandMap = new Dictionary<uint, CommandData>();

        public static void OverrideCommands(UIControlledApplication application)
        {
            foreach ( CommandData commandData in new List<CommandData> {
                    new CommandData
                    {
                        CommandId = "ID_OPEN_IN_TWINMOTION",
                        CanExecuteFunc = CanExecuteIn3DView,
                        ExecuteFunc = ExecuteOpenInTwinmotion,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_ENABLE",
                        CanExecuteFunc = CanExecuteAutoSyncEnable,
                        ExecuteFunc = ExecuteAutoSyncEnable,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_DISABLE",
                        CanExecuteFunc = CanExecuteAutoSyncDisable,
                        ExecuteFunc = DatasmithAutoSyncRevitCommand.ExecuteFunc,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE",
                        CanExecuteFunc = CanExecuteIn3DView,
                        ExecuteFunc = ExecuteDatasmithSync,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_DIRECT_LINK_CONNECTIONS",
                        CanExecuteFunc = CanExecuteInActiveDocument,
                        ExecuteFunc = ExecuteConnections,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_EXPORT_TO_DATASMITH_FILE",
                        CanExecuteFunc = CanExecuteIn3DView,
                        ExecuteFunc = DatasmithExportRevitCommand.ExecuteFunc,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_MESSAGES",
                        CanExecuteFunc = CanExecuteInActiveDocument,
                        ExecuteFunc = DatasmithShowMessagesRevitCommand.ExecuteFunc,
                    },
                    new CommandData
                    {
                        CommandId = "ID_TWINMOTION_SETTINGS",
                        CanExecuteFunc = CanExecuteInActiveDocument,
                        ExecuteFunc = DatasmithShowSettingsRevitCommand.ExecuteFunc,
                    },
            } )
            {
                RevitCommandId commandId = RevitCommandId.LookupCommandId(commandData.CommandId);
                AddInCommandBinding binding = application.CreateAddInCommandBinding(commandId);
                binding.CanExecute += commandData.CanExecuteFunc;
                binding.Executed += ExecuteCommand;
                // The key is the command id cast to uint, and indexer assignment means a repeated
                // id replaces the earlier entry.
                CommandMap[(uint)commandId.Id] = commandData;    
            }
        }

        /// <summary>
        /// Returns null for an id that was never bound.
        /// </summary>
        static private CommandData GetCommandData(RevitCommandId commandId)
        {
            return CommandMap.TryGetValue((uint)commandId.Id, out var commandData) ? commandData : null;
        }

        static void ExecuteCommand(object sender, ExecutedEventArgs args)
        {
            // These two throws come before the try block, so the catch below does not log them.
            if (!(sender is UIApplication uiApp))
                throw new Exception("TwinmotionForRevitException: Where is the UIApplication?");

            CommandData commandData = GetCommandData(args.CommandId);
            if (commandData == null)
                throw new Exception("TwinmotionForRevitException: Where is the commandData?");

            try
            {
                // The GPU check runs on every command, even after Datasmith is initialized.
                if ( !DatasmithExporterInitialization.HasValidGPUDriver() )
                {
                    TwinmotionTaskDialogs.ShowTwinmotionGPUDisabled();
                    return;
                }

                if (!DatasmithSetup.Initialized)
                {
                    // Passing the active document lets a direct link be set up at once.
                    DatasmithSetup.Initialize(uiApp.ActiveUIDocument.Document);
                    // The pause happens only on the first initialization: 800 ms for the
                    // connections command and 200 ms for the others.
                    int delay = commandData.CommandId.Equals("ID_TWINMOTION_DIRECT_LINK_CONNECTIONS") ? 800 : 200;
                    System.Threading.Thread.Sleep(delay);
                }

                // This is checked again because Initialize may fail, or may return at once after
                // an earlier failure.
                if (!DatasmithSetup.Initialized)
                {
                    TwinmotionApplication.WriteWarningComment("Datasmith was not initialized. Can't execute the command.");
                    return;
                }

                TwinmotionApplication.WriteVerboseComment("Attempting to execute " + commandData.CommandId + ".");
                string commandMessage = string.Empty;
                // The returned Result and the message are discarded, and the ElementSet is a new
                // empty one.
                commandData.ExecuteFunc(uiApp, ref commandMessage, new ElementSet());
                TwinmotionApplication.WriteVerboseComment("Done executing " + commandData.CommandId + ".");
            }
            catch ( Exception e )
            {
                // Exceptions from the GPU check, from initialization or from the command become
                // warnings and are not rethrown.
                TwinmotionApplication.WriteWarningComment("Exception executing command '" + commandData.CommandId + "' '" + e.Message + "'.");
            }
        }

        /// <summary>
        /// Enabled only when the active graphical view is a 3D view; any null along the chain gives
        /// false.
        /// </summary>
        static void CanExecuteIn3DView(object sender, CanExecuteEventArgs args)
        {
            UIApplication uiApp = sender as UIApplication;
            // Assigns the base result; further checks, as in the auto-sync checks, combine with &=.
            args.CanExecute = uiApp?.ActiveUIDocument?.ActiveGraphicalView is View3D;
        }

        static void CanExecuteInActiveDocument(object sender, CanExecuteEventArgs args)
        {
            UIApplication uiApp = sender as UIApplication;
            // Enabled whenever any document is active.
            args.CanExecute = uiApp?.ActiveUIDocument != null;
        }

        static void CanExecuteAutoSyncEnable(object sender, CanExecuteEventArgs args)
        {
            CanExecuteInActiveDocument(sender, args);
            var currentLink = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            // Enable is allowed when there is no link yet or the link is not auto-syncing; an
            // active link with bAutoSync true disables the button.
            args.CanExecute &= currentLink == null || currentLink.bAutoSync == false;
        }

        static void CanExecuteAutoSyncDisable(object sender, CanExecuteEventArgs args)
        {
            CanExecuteInActiveDocument(sender, args);
            var currentLink = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            // Disable needs an existing link with auto-sync on, so with a document active exactly
            // one of enable and disable is offered.
            args.CanExecute &= currentLink != null && currentLink.bAutoSync == true;
        }


        /// <summary>
        /// Either precondition failure is logged and returns Succeeded without calling executeFunc.
        /// </summary>
        static private Result SetActiveViewAndExcecuteFunc(ExecuteFunc executeFunc, UIApplication uiApp, ref string OutCommandMessage, ElementSet OutElements)
        {
            // Make sure we have an active direct link
            if (!(uiApp?.ActiveUIDocument?.ActiveGraphicalView is View3D view3d))
            {
                TwinmotionApplication.WriteWarningComment("Not in active 3d View?");
                return Result.Succeeded;
            }

            var currentLink = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            if (currentLink == null)
            {
                TwinmotionApplication.WriteWarningComment("Direct link not established?");
                return Result.Succeeded;
            }

            TwinmotionApplication.WriteVerboseComment(string.Format("Direct link oldView = '{0}' oldViewId = '{1}' newView = '{2}' newViewId = '{3}'.",
                currentLink.SyncView?.Name,currentLink.SyncView?.Id , view3d.Name, view3d.Id));
            // Rebinding first makes the exporter command act on the view the user is in.
            currentLink.ChangeSyncView(view3d);
            

            return executeFunc(uiApp, ref OutCommandMessage, OutElements);
        }

        static private Result ExecuteOpenInTwinmotion(UIApplication uiApp, ref string OutCommandMessage, ElementSet OutElements)
        {
            // An empty or missing path to a compatible Twinmotion executable shows a dialog and
            // cancels.
            if (string.IsNullOrEmpty(DatasmithOpenInTwinmotionCommand.GetCompatibleVersionOfTwinmotionExecutablePath()))
            {
                TwinmotionTaskDialogs.ShowTwinmotionIsNotInstalled();
                return Result.Cancelled;
            }
            return SetActiveViewAndExcecuteFunc(DatasmithOpenInTwinmotionCommand.ExecuteFunc, uiApp, ref OutCommandMessage, OutElements);
        }
        static private Result ExecuteDatasmithSync(UIApplication uiApp, ref string OutCommandMessage, ElementSet OutElements)
        {
            return SetActiveViewAndExcecuteFunc(DatasmithSyncRevitCommand.ExecuteFunc, uiApp, ref OutCommandMessage, OutElements);
        }

        /// <summary>
        /// Returns Failed off a 3D view, while the shared helper returns Succeeded in the same
        /// case; ExecuteCommand ignores either result.
        /// </summary>
        static private Result ExecuteAutoSyncEnable(UIApplication uiApp, ref string OutCommandMessage, ElementSet OutElements)
        {
            // Make sure we have an active direct link
            if (!(uiApp?.ActiveUIDocument?.ActiveGraphicalView is View3D view3d))
            {
                TwinmotionApplication.WriteWarningComment("Not in active 3d View?");
                return Result.Failed;
            }
            return SetActiveViewAndExcecuteFunc(DatasmithAutoSyncRevitCommand.ExecuteFunc, uiApp, ref OutCommandMessage, OutElements);
        }

        /// <summary>
        /// The sync view is not changed here; the command only needs an existing link.
        /// </summary>
        static private Result ExecuteConnections(UIApplication uiApp, ref string OutCommandMessage, ElementSet OutElements)
        {
            FDirectLink currentLink = FDocument.ActiveDocument?.ActiveDirectLinkInstance;
            if (currentLink == null)
            {
                TwinmotionApplication.WriteWarningComment("No Direct link connection established - no 3d view in the document?");
                return Result.Failed;
            }
            return DatasmithManageConnectionsRevitCommand.ExecuteFunc(uiApp, ref OutCommandMessage, OutElements);
        }
    }
}
