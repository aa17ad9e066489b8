using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Dynamo.Applications;
using Dynamo.Models;
using DynamoPlayer;
using DynamoPlayerForRevit.Resources;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using CommandManager = System.Windows.Input.CommandManager;


namespace DynamoPlayerForRevit
{
    class DynamoPlayerApplication : RevitPlayerApplication
    {
        private readonly DynamoPlayerAppProcess _appProcess = new DynamoPlayerAppProcess();
        private string language;
        private string country;

        /// <summary>
        /// Table of player menu commands. Name must match a host command id; ShortName also names
        /// the per-mode browser profile folder; the first entry is the fallback for any unknown
        /// command.
        /// </summary>
        private static readonly IEnumerable<DynamoPlayerUICommand> _uiCommands = new List<DynamoPlayerUICommand>
        {
            new DynamoPlayerUICommand
            {
                Name = "ID_PLAYLIST_DYNAMO",
                ShortName = "dplayer", // used for folder name under user profile for cookies path etc.
                Title = ResourceMain.DynamoPlayer,
                PathToSamples = @"Revit\DynamoPlayer-6",
                PathToSamplesIniKey = "DefaultSamplesPath"
            },
            new DynamoPlayerUICommand
            {
                Name = "ID_STEEL_PLAYLIST_DYNAMO",
                ShortName = "dplayersteel", // used for folder name under user profile for cookies path etc.
                Title = ResourceMain.DynamoPlayerSteelConnections,
                PathToSamples = @"Revit\SteelConnections",
                PathToSamplesIniKey = ""
            },
            new DynamoPlayerUICommand
            {
                Name = "ID_ANALYTICAL_AUTOMATION_PLAYLIST_DYNAMO",
                ShortName = "dplayeranalytical", // used for folder name under user profile for cookies path etc.
                Title = ResourceMain.DynamoPlayerAnalyticalAutomation,
                PathToSamples = @"Revit\AnalyticalAutomation",
                PathToSamplesIniKey = ""
            }
        };

        protected override PlayerAppProcess GetPlayerAppProcess()
        {
            return _appProcess;
        }

        public override Result OnStartup(UIControlledApplication uiApp)
        {
            // The base call must run first: it creates the player server and sets uiControlledApp,
            // which the bindings and handlers below use.
            base.OnStartup(uiApp);

            string appPath = DynamoPlayerAppProcess.GetAppPath(uiApp.ControlledApplication.VersionNumber);

            // Without the player executable no command bindings, idle or closing handlers are
            // registered, yet startup still reports success so the host keeps loading.
            if (!File.Exists(appPath))
            {
                UIFrameworkServices.JournalService.outputComment("Missing Dynamo Player Application expected at : " + appPath);
                return Result.Succeeded;
            }

            // Defaults used if the language conversion below leaves them unchanged; the conversion
            // always assigns both through its default branch.
            language = "en";
            country = "ENU";

            foreach (var cmd in _uiCommands)
            {
                // Every command in the list must exist in the host; one missing name aborts
                // startup with Failed and leaves the earlier commands already bound.
                var cmdId = RevitCommandId.LookupCommandId(cmd.Name);
                if (cmdId == null)
                {
                    Logger.LoggerInstance?.reportError("Player command not found");
                    return Result.Failed;
                }
                // All commands share the same CanExecute and Executed handlers, which tell the
                // commands apart through the command id.
                AddInCommandBinding revitPlayerCommand = uiControlledApp.CreateAddInCommandBinding(cmdId);
                revitPlayerCommand.CanExecute += CanExecute;
                revitPlayerCommand.Executed += Executed;
            }

            uiControlledApp.ApplicationClosing += OnRevitClosed;
            uiControlledApp.Idling += OnRevitIdle;

           // Uses the two-letter country form, which is later joined as lang-country, for example
           // "en-US" or "zh-TW".
           RevitPlayerUtils.ConvertRevitLanguageToISOcodes(uiControlledApp, ref language, ref country);

            return Result.Succeeded;
        }

        /// <summary>
        /// Gathers every launch argument for the player from the command that was clicked and from
        /// this application's language settings.
        /// </summary>
        protected override void StartPlayListApp(string docName, RevitCommandId commandId)
        {
            DynamoPlayerAppProcess.StartParams startParams;
            startParams.docname = docName;
            startParams.rvtVersion = uiControlledApp.ControlledApplication.VersionNumber;
            startParams.lang = language;
            startParams.country = country;
            startParams.samplesDir = GetSamplesDirPath(commandId);
            startParams.title = GetTitle(commandId);
            startParams.shortName = GetShortName(commandId);

            // A null process is skipped silently.
            _appProcess?.StartPlaylistApp(startParams);
        }

        private string GetShortName(RevitCommandId commandId)
        {
            // A null command id is treated as an unknown name and falls back to the first command.
            var commandName = commandId != null ? commandId.Name : string.Empty;

            DynamoPlayerUICommand cmd = _uiCommands.FirstOrDefault(uiCmd => uiCmd.Name == commandName);
            string shortName = string.Empty;
            if (cmd != null)
            {
                shortName = cmd.ShortName;
            }
            else
            {
                // Unknown commands fall back to the first entry in the list, which is the plain
                // player.
                shortName = _uiCommands.First().ShortName;
                Logger.LoggerInstance?.reportError($"failed to get title for {commandName}...assuming it is Dynamo Player");
            }

            return shortName;
        }

        private string GetTitle(RevitCommandId commandId)
        {
            var commandName = commandId != null ? commandId.Name : string.Empty;

            DynamoPlayerUICommand cmd = _uiCommands.FirstOrDefault(uiCmd => uiCmd.Name == commandName);
            string titleName = string.Empty;
            if (cmd != null)
            {
                titleName = cmd.Title;
            }
            else
            {
                // Same fallback as for the short name: the first command's title.
                titleName = _uiCommands.First().Title;
                Logger.LoggerInstance?.reportError($"failed to get title for {commandName}...assuming it is Dynamo Player");
            }
            
            return titleName;
        }


        private string GetSamplesDirPath(RevitCommandId commandId)
        {
            var commandName = commandId != null ? commandId.Name : string.Empty;

            DynamoPlayerUICommand cmd = _uiCommands.FirstOrDefault(uiCmd => uiCmd.Name == commandName);
            string samplesPathString = string.Empty;
            if (cmd != null)
            {
                samplesPathString = cmd.PathToSamples;
                // Only commands with an ini key can have their samples folder overridden from the
                // host ini file, section "DynamoPlayer".
                if (!string.IsNullOrEmpty(cmd.PathToSamplesIniKey))
                {
                    var iniPath = Autodesk.Revit.ApplicationServices.Application.ReadRevitIniString("DynamoPlayer", cmd.PathToSamplesIniKey);
                    // The ini value replaces the relative path only when it names an existing
                    // directory; otherwise the built-in relative path is kept and an error is
                    // logged.
                    if (Directory.Exists(iniPath))
                    {
                        samplesPathString = iniPath;
                    }
                    else
                    {
                        Logger.LoggerInstance?.reportError($"Invalid ini samples path for {commandName}");
                    }
                }
            }
            else
            {
                samplesPathString = _uiCommands.First().PathToSamples;
                Logger.LoggerInstance?.reportError($"failed to get sample scripts path for {commandName}");
            }

            // Path.Combine returns the second argument alone when it is rooted, so an absolute ini
            // path replaces the Dynamo samples directory rather than being appended to it.
            return Path.Combine(DynamoRevit.RevitDynamoModel.PathManager.SamplesDirectory, samplesPathString);
        }
    }

    class DynamoPlayerUICommand
    {
        public string Name;

        public string Title;

        public string ShortName;

        public string PathToSamples;

        public string PathToSamplesIniKey;
    }

    class DynamoPlayerAppProcess : PlayerAppProcess
    {
        /// <summary>
        /// Builds the expected player executable path for a given host version number. It is called
        /// both at add-in startup and again before every launch.
        /// </summary>
        internal static string GetAppPath(string rvtVersion)
        {
            // Preview builds install the player under the fixed suffix "Preview" instead of the
            // version number, so both the startup check and the launch resolve the same folder.
            var previewRelease = Application.IsPreviewRelease();
            var trimmedRvtVersion = previewRelease ? "Preview" : rvtVersion;
            // Uses the 64-bit Program Files location even when read from a process of another
            // bitness. The result is %ProgramW6432%\Autodesk\AECGenerativeDesign
            // <version>\GenerativeDesignClient\GenerativeDesign.exe.
            var programWidth6432 = Environment.ExpandEnvironmentVariables("%ProgramW6432%");
            var appPath = Path.Combine(programWidth6432, "Autodesk", "AECGenerativeDesign " + trimmedRvtVersion,
                "GenerativeDesignClient", "GenerativeDesign.exe");

            return appPath;
        }

        public struct StartParams
        {
            public string docname;
            public string rvtVersion;
            public string lang;
            public string country;
            public string title;
            public string samplesDir;
            public string shortName;
        }

        // Escapes a value placed between double quotes on a command line.
        private static string EscapeArgument(string value)
        {
            // A null value becomes an empty string, so the caller still emits a balanced pair of
            // quotes.
            if (value == null) return string.Empty;
            // Doubles any run of backslashes that sits right before a double quote, then escapes
            // the quote, so the receiving command-line parser reads a literal quote. For example,
            // a"b becomes a\"b, and x\" becomes x\\\".
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Doubles a trailing run of backslashes. The caller appends a closing quote, and
            // without this a value like C:\dir\ would end as \" and swallow that quote; it becomes
            // C:\dir\\ instead.
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }

        public void StartPlaylistApp(StartParams startParams)
        {
            var appPath = GetAppPath(startParams.rvtVersion);

            if (!File.Exists(appPath))
            {
                Logger.LoggerInstance?.reportError("Dynamo Player location is not found");
                return;
            }

            // StartApp must run before the argument string is built, because the port passed to
            // the player is read from Port afterwards.
            StartApp();

            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolder = Path.Combine(localAppData, "dynamoplayer-6", startParams.rvtVersion, "User data");
            string argString = "--port=" + Port.ToString() + " ";
            argString += "--title=\"" + EscapeArgument(startParams.title) + "\" ";
            argString += "--docname=\"" + EscapeArgument(startParams.docname) + "\" ";
            // Language and country are not quoted or escaped; they come only from the fixed codes
            // in RevitPlayerUtils.
            argString += "--lang=" + startParams.lang + "-" + startParams.country + " ";
            argString += "--samples=\"" + EscapeArgument(startParams.samplesDir) + "\" ";
            argString += "--appMode=\"DynamoPlayer\" ";
            // This is the last argument built before the samples step; the profile directory is
            // appended after it.
            argString += "--versionNumber=" + startParams.rvtVersion;

            // Any samples content should be replaced prior to start
            string samplesZip = Path.Combine(startParams.samplesDir, "Samples.zip");
            if (File.Exists(samplesZip))
            {
                try
                {
                    // This throws if an entry's target file already exists; the catch below logs
                    // it and the launch carries on.
                    System.IO.Compression.ZipFile.ExtractToDirectory(samplesZip, startParams.samplesDir, System.Text.Encoding.UTF8);
                    File.Delete(samplesZip);
                }
                catch
                { Logger.LoggerInstance?.reportError("sample extraction failed");}
            }
            // Note : chromium needs to create a single instance profile directory per player mode we want to run
            // since we open browser redirects from chromium_browser_host it appears that we cannot open two windows from the same executable 
            // with different chromium profiles, possibly due to multiple message loops or sharing of data with new child widget.
            // we then virtually have to deploy an executable for each case we want to support to have different profiles. 
            // enhancments : we could be running separate processes if we could fix this to share a single executable.
            // otherwise could have a few more exe names for each mode of the player revit, ie workspace only + default player + dynamo primer etc. 
            // if file names are different they can share the same install directory.
            string appProfileDir = Path.Combine(appFolder, startParams.shortName);
            // The leading space keeps this argument apart from the version number, which was
            // appended without a trailing space.
            argString += " --user-data-dir=\"" + EscapeArgument(appProfileDir) + "\"";

            StartNewProcess(appPath, argString);
        }
    }

    /// <summary>
    /// Runs the Dynamo start or restart on the host's API thread through an external event. Raise
    /// only records the UI flag and queues the work; Execute runs later.
    /// </summary>
    class DynamoStartOrRestartEvent : IExternalEventHandler
    {
        private readonly ExternalEvent _exEvent;
        private readonly PlayerServer _server;
        private bool _showUI;
        private readonly object _opLock = new object();

        public DynamoStartOrRestartEvent(PlayerServer server)
        {
            _server = server;
            _exEvent = ExternalEvent.Create(this);
        }

        public void Raise(bool showUI)
        {
            // Set before raising so that Execute sees it; if Raise is called twice before Execute
            // runs, only the last value is used.
            _showUI = showUI;
            _exEvent.Raise();
        }

        public string GetName()
        {
#pragma warning disable CS0219 
            // The placeholder is replaced at build time; until then the name contains the literal
            // text.
            string currentHost = "${HostApp}"; // is substituted with specific host post build
#pragma warning restore CS0219 
            return $"{currentHost} RevitPlayer DynamoStartOrRestartEvent";
        }

        public void Execute(UIApplication uiApp)
        {
            lock(_opLock)
            {
                // The work is done only when the server's host client is the Revit host; any other
                // client is skipped, and the flag is still reset.
                if (_server.HostClient is PlayerHostDynamoRevit host)
                {
                    host.PrepareRevitDynamoModelForExecution(_showUI);
                }

                // The flag is reset after each run so that a later Raise has to ask for the UI
                // explicitly.
                _showUI = false;
            }
        }
    }

    /// <summary>
    /// Host side of the player for Revit. It tracks which document the Dynamo model was started in,
    /// reports document name changes to the player, and drives queued player items from the host's
    /// idle loop.
    /// </summary>
    class PlayerHostDynamoRevit : DynamoPlayerExtension.Host.PlayerHostDynamo
    {
        private DynamoStartOrRestartEvent DynamoStartOrRestartEvent { get; set; }
        private Autodesk.Revit.DB.Document DynamoModelRevitDocument { get; set; }
        private readonly UIControlledApplication uiControlledApp;
        private UIApplication uiApp;

        public PlayerHostDynamoRevit(UIControlledApplication uiControlledApplication, UIApplication uiApplication, PlayerServer server)
            : base(server, null, null, null)
        {
            uiControlledApp = uiControlledApplication;
            uiApp = uiApplication;
            DynamoStartOrRestartEvent = new DynamoStartOrRestartEvent(server);

            // With no controlled application none of the document or idle handlers are attached,
            // so queued items are never driven from here.
            if (uiControlledApp == null)
            {
                Dynamo.Logging.LogMessage.Error("No Revit UiControoledApp on startup PlayerHost");
            }
            else
            {
                uiControlledApp.Idling += OnRevitIdle;
                uiControlledApp.ViewActivated += OnRevitViewActivated;
                uiControlledApp.ControlledApplication.DocumentClosing += OnRevitDocumentClosing;
                uiControlledApp.ControlledApplication.DocumentSavedAs += OnRevitDocumentSaved;
            }
        }

        protected override void RaiseExecutionEvent()
        {
            if (PlayerServer.AppProcess != null)
            {
                // This causes the app server to respond (restart or resend instructions)
                PlayerServer.AppProcess.WakeUpHost();
            }
        }

        /// <summary>
        /// Runs interactive selection for the one input node whose GUID matches, compared
        /// case-insensitively. Revit element selection nodes also push their picked elements into
        /// the host's current selection.
        /// </summary>
        protected override void ExecuteNode(Dynamo.Graph.Workspaces.HomeWorkspaceModel workspace, string nodeGUID)
        {
            foreach (var node in workspace.Nodes)
            {
                if (node.IsInputNode && node.IsSetAsInput == true)
                {
                    if ( node.GUID.ToString().Equals (nodeGUID, StringComparison.OrdinalIgnoreCase))
                    {
                        if (node is Dynamo.Nodes.ElementSelection<Autodesk.Revit.DB.Element> selectionNode)
                        {
                            try
                            {
                                selectionNode.Select(null);
                            }
                            catch (Exception e)
                            {
                                Dynamo.Logging.LogMessage.Error($"Error during node interactive selection ndoe : {nodeGUID}");
                            }

                            // extract the elements selected 
                            var value = selectionNode.SelectionResults;
                            if (value == null) break;
                            ICollection<Autodesk.Revit.DB.ElementId> elemIds = new List<Autodesk.Revit.DB.ElementId>();
                            foreach (var element in value)
                            {
                                var revitElement = element as Autodesk.Revit.DB.Element;
                                if (revitElement != null)
                                    elemIds.Add(revitElement.Id);
                            }

                            // select elements in Revit UIDoc
                            uiApp.ActiveUIDocument.Selection.SetElementIds(elemIds);
                            return;
                        }
                        else
                        {
                            var selectionHandler = DynamoPlayerExtension.Host.NodeHandlers.SelectionBaseNodeHandler.Cast( node);
                            if (selectionHandler == null) break;
                            try
                            {
                                selectionHandler.Select(null);
                            }
                            catch (Exception e)
                            {
                                Dynamo.Logging.LogMessage.Error($"Error during node interactive selection ndoe : {nodeGUID}");
                            }
                            return;
                        }

                    }
                }
            }
        }

        private void OnRevitDocumentClosing(object sender, Autodesk.Revit.DB.Events.DocumentClosingEventArgs e)
        {
            // Forgets the model's document when it closes, so the next restart check sees no
            // document and forces a restart.
            if (DynamoModelRevitDocument != null && DynamoModelRevitDocument.Equals(e.Document))
            {
                DynamoModelRevitDocument = null;
            }

            if (PlayerServer.AppProcess.State == PlayerAppProcess.AppState.Running)
                SendDocumentName("");
        }

        private void OnRevitDocumentSaved(object sender, Autodesk.Revit.DB.Events.DocumentSavedAsEventArgs e)
        {
            // query the saved path, and send to Player host
            var path = e.Document.PathName;
            // Only the file name, not the full path, is sent to the player.
            var docName = Path.GetFileName(path);
            SendDocumentName(docName);
        }

        private void OnRevitViewActivated(object sender, ViewActivatedEventArgs e)
        {
            if (PlayerServer.AppProcess.State == PlayerAppProcess.AppState.Running)
            {
                var docName = "";
                var activeView = e.CurrentActiveView;

                if (activeView != null)
                {
                    bool isFirstView = true;
                    var previousView = e.PreviousActiveView;
                    // The name is sent only when the view moves to a different document, or on the
                    // first view, so switching views inside one document sends nothing.
                    if (previousView != null && activeView.Document.Equals(previousView.Document))
                    {
                        isFirstView = false;
                    }

                    if (isFirstView)
                    {
                        var path = activeView.Document.PathName;
                        docName = Path.GetFileName(path);
                        // A never-saved document has no path, so a localized "unsaved" label is
                        // sent instead.
                        if (string.IsNullOrEmpty(docName))
                        {
                            docName = ResourceMain.Unsaved;
                        }
                        SendDocumentName(docName);
                    }
                }
            }
        }

        /// <summary>
        /// Records the active document as the model's context and then runs Dynamo with a shutdown
        /// hook. With no active document nothing runs and the recorded context is cleared.
        /// </summary>
        public void PrepareRevitDynamoModelForExecution(bool showUI)
        {
            DynamoModelRevitDocument =
                uiApp.ActiveUIDocument == null ? null : uiApp.ActiveUIDocument.Document;

            if (DynamoModelRevitDocument == null)
            {
                return;
            }
            var revitCommandData = new DynamoRevitCommandData();
            revitCommandData.Application = uiApp;
            revitCommandData.JournalData = new Dictionary<string, string>();
            revitCommandData.JournalData.Add("dynModelShutDown", "true");
            if (showUI)
            {
                revitCommandData.JournalData.Add("dynShowUI", "true");
            }
            else
            {
                revitCommandData.JournalData.Add("dynShowUI", "false");
            }

            // Run DynamoRevit
            var d = new DynamoRevit();
            Result r = d.ExecuteCommand(revitCommandData);
            if (r != Result.Succeeded){
                Dynamo.Logging.LogMessage.Error("Dynamo command execution failed");
            }
            // The host is woken even after a failed run, so the app server can resend or restart.
            RaiseExecutionEvent();
        }

        /// <summary>
        /// Handles only the first queued item, and leaves it in the queue for other code to remove.
        /// The Dynamo model's state decides whether the item runs now or the model is started or
        /// restarted first.
        /// </summary>
        public void ExecuteNextRevitPlayerItem()
        {
            if (!HasPlayerItemsWaiting())
            {
                return;
            }

            lock (PlayerItems)
            {
                // TWO CASES :
                // 1. "Workspace" message sent for hot reload, the Dynamo/Revit analysis may or may not need restart (new document?).
                // 2. "Dynamo" message sent which attempts immediately to reopen the Dynamo UI.
                // As a result we handle restarting the Dynamo model differently based on the player item.

                // start or restart dynamo model
                if (PlayerItems.Count > 0)
                {
                    PlayerItemDescriptor item = PlayerItems.First(); // do not remove the item yet, it gets removed elsewhere.

                    // May have to start the dynamo model, but one way or other only queue item 1 time.
                    if (ExecutePlayerItemFast(item))
                    {
                        return;
                    }

                    DynamoModel.DynamoModelState modelState = getDynamoModelState();
                    bool explicitReopenUIForPlayerItem =
                        (item.Status == PlayerItemDescriptor.ProcessingStatus.WaitingDynamoUIReady);

                    switch (modelState)
                    {
                        case DynamoModel.DynamoModelState.StartedUIless:

                            // An item that explicitly waits for the UI, or a change of active
                            // document, forces a restart even though a model without UI is already
                            // running.
                            if (DocumentContextRequiresModelRestart() || explicitReopenUIForPlayerItem)
                            {
                                // attempt (only once) to restart - in foreground will show UI
                                DynamoStartOrRestartEvent.Raise(explicitReopenUIForPlayerItem);
                            }
                            else
                            {
                                // attempt to run the item - issue with Run command not being enabled which will cause job failure.
                                ExecutePlayerItem(item);
                            }

                            break;

                        case DynamoModel.DynamoModelState.NotStarted:
                            // attempt (only once) to start - in background (has shutdown hook)
                            DynamoStartOrRestartEvent.Raise(explicitReopenUIForPlayerItem);
                            break;

                        case DynamoModel.DynamoModelState.StartedUI:
                            // attempt to run the item
                            ExecutePlayerItem(item);
                            break;

                        default:
                            Dynamo.Logging.LogMessage.Error("Unknown dynamo model state ");
                            break;
                    }
                }
            }
        }

        // This may be incorrect, needs to work with some external host to handle this correctly
        private void UpdateDynamoModel()
        {
            // Picks up the current static Revit Dynamo model and view model on every idle pass,
            // because a restart replaces them.
            DynamoModel = Dynamo.Applications.DynamoRevit.RevitDynamoModel;
            DynamoViewModel = Dynamo.Applications.DynamoRevit.RevitDynamoViewModel;
            // On Revit host restart we want to re-init the Dynamo model.
            // Currently - we trigger off of the Idle event.

            // A consequence of using app idle event, is at this point ExecuteNextRevitPlayerItem is not certain 
            // to be in sync with the Dynamo model state.
            // to use the Revit idle event as a sync trigger we must check the state of the Revit Document
            // context in which the Dynamo model was shutdown matches a compatible Revit Document Context when running Dynamo model again.
            // (when the Dynamo idle handler executes).
        }

        /// <summary>
        /// The order matters: the host is woken first, nothing more happens while the model is
        /// busy, finished items are cleared next, waiting items are dropped if there is no
        /// document, and only then is the next item started.
        /// </summary>
        private void OnRevitIdle(object sender, IdlingEventArgs e)
        {
            UpdateDynamoModel();
            // Replaced with the sender on every idle pass; the later steps use it to reach the
            // active document.
            uiApp = sender as UIApplication;

            // nothing to do is there is no work to do
            if (!HasAnyPlayerItems())
            {
                return;
            }

            // things to do, make sure we drive the host UI up for playeritems.
            RaiseExecutionEvent();

            // should we be allowed to run more dynamo ?
            if (DynamoPlayerExtension.Host.DynamoModelWorkflows.IsDynamoModelBusy(DynamoModel))
            {
                return;
            }

            // We may be here as a result of having executed a playeritem ourselves
            RemovePlayerItemInProgress();

            // throw away any play items waiting if there is no active document to run in the context of
            if (uiApp.ActiveUIDocument == null || uiApp.ActiveUIDocument.Document == null)
            {
                RemovePlayerItemWaiting();
            }

            // start or restart dynamo model - cannot be the first item using Idle event, as it could cause deadlock for ShowUI case
            ExecuteNextRevitPlayerItem();
        }

        // the material policy for the restart control is:
        // If the model context was already running the model (Nodes::Code::Discover::UnknownTypeFileContext error)
        // OR if the revit Document/model changed since last open
        // then we must restart it to clear dynamo externalization cache and other data cached for performance
        // we need to ensure dynamo does not throw the Discover info when it runs the script in the new context
        // This duplication may not be consistently sufficient (if Revit changes without us being called about doc, or Idle events not being fired)
        // we could attempt normal execution for itesm and handle the Discover exception to restart on error.
        private bool DocumentContextRequiresModelRestart ()
        {
            if (DynamoModelRevitDocument == null || uiApp.ActiveUIDocument == null || uiApp.ActiveUIDocument.Document == null ||
                !DynamoModelRevitDocument.Equals(uiApp.ActiveUIDocument.Document))
            {
                return true;
            }
            return false;
        }
    }


    // This is used with properties from other assemblies... probably cleaner ways to achieve this
    public abstract class RevitPlayerApplication : IExternalApplication
    {
        protected PlayerServer _playerServer;
        private bool triggerPlayerButtonUpdate;
        protected UIControlledApplication uiControlledApp;

        protected abstract void StartPlayListApp(string docName, RevitCommandId commandId);
        protected abstract PlayerAppProcess GetPlayerAppProcess(); // For our purpose we can treat this as protected

        protected RevitPlayerApplication() { }

        /// <summary>
        /// Once after a launch, as soon as the player process is back Down, asks WPF to query
        /// CanExecute again so the menu commands become available again.
        /// </summary>
        protected void OnRevitIdle(object sender, IdlingEventArgs e)
        {
            if (triggerPlayerButtonUpdate && _playerServer.AppProcess != null)
            {
                if (_playerServer.AppProcess.State == PlayerAppProcess.AppState.Down)
                {
                    CommandManager.InvalidateRequerySuggested();
                    triggerPlayerButtonUpdate = false;
                }
            }
        }

        // This may be called from more than one place
        protected bool InitServer(object sender, PlayerServer.Owner startedBy = PlayerServer.Owner.HOST_APPLICATION_1)
        {
            if (_playerServer.IsRunning == false)
            {
                if (_playerServer.HostClient == null)
                {
                    // Init HostClient with external objects
                    UIApplication uiApp = (sender as UIApplication);
                    _playerServer.HostClient = new PlayerHostDynamoRevit(uiControlledApp, uiApp, _playerServer);
                    Logger.LoggerInstance = new Logger();
                }
                else
                {
                    Logger.LoggerInstance?.reportError("Server should be running if host is initialized");
                }

                _playerServer.Start(startedBy);

                return true;
            }
            return false;
        }

        ///////////////////////////////////////////////////////////////
        // Handles UI event for both host and client when host is not running
        protected void Executed(object sender, ExecutedEventArgs e)
        {
            // The Dynamo model is started without UI only on the call that started the server.
            if (InitServer(sender))
            {
                // start dynamo like a script without UI !
                StartDynamoModelFirstTime(sender as UIApplication);
            }

            if (_playerServer.AppProcess == null || _playerServer.HostClient == null)
            {
                Logger.LoggerInstance?.reportError("null app process or Revit client on startup");
                return;
            }

           // A new player is launched only while none is running. The flag makes the idle handler
           // refresh the buttons once the player goes Down.
           if (_playerServer.AppProcess.State == PlayerAppProcess.AppState.Down)
            {
                // Nit needs to getthe document to be running
                var docName = Path.GetFileName(e.ActiveDocument.PathName);
                if (string.IsNullOrEmpty(docName))
                {
                    docName = ResourceMain.Unsaved;
                }
                StartPlayListApp(docName, e.CommandId);
                triggerPlayerButtonUpdate = true;
            }
        }

        ///////////////////////////////////////////////////////////////
        // Handles UI event for both host and client
        protected void CanExecute(object sender, CanExecuteEventArgs e)
        {
            // needed for Revit that if you cancel the format insertables dialgo playlist does not 
            // start a new instance..
            if (e.ActiveDocument == null)
            {
                e.CanExecute = false;
                return;
            }

            // Disable becaue we can not start process while the alert operation is executing
            // requires active document..
            if (_playerServer.AppProcess == null || _playerServer.HostClient == null ||
                _playerServer.AppProcess.State == PlayerAppProcess.AppState.Down ||
                _playerServer.HostClient.HasPlayerItemsWaiting())
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        protected virtual void StartDynamoModelFirstTime(UIApplication uiApp)
        {
            // A missing model counts as NotStarted.
            var dynamoModelIsStarted = DynamoRevit.RevitDynamoModel?.State ?? DynamoModel.DynamoModelState.NotStarted;
            // We want to start the environment
            if (dynamoModelIsStarted == DynamoModel.DynamoModelState.NotStarted)
            {
                var revitCommandData = new DynamoRevitCommandData();
                revitCommandData.Application = uiApp;
                revitCommandData.JournalData = new Dictionary<string, string>();{
                    revitCommandData.JournalData.Add("dynShowUI", "false");
                    var d = new DynamoRevit();
                    Result r = d.ExecuteCommand(revitCommandData);
                    if (r != Result.Succeeded){
                        Logger.LoggerInstance?.reportError("failed to start dynamo model on startup");
                        return;
                    }
                }
            }
            // Checks the result again after the start attempt, because ExecuteCommand can succeed
            // while leaving the model unset or not started.
            if (DynamoRevit.RevitDynamoModel == null || DynamoRevit.RevitDynamoModel.State == DynamoModel.DynamoModelState.NotStarted)
            {
               Logger.LoggerInstance?.reportError("model not properly started at startup");
                return;
            }
        }

        /// <summary>
        /// Closing the host stops any player process that is not already Down.
        /// </summary>
        protected void OnRevitClosed(object sender, ApplicationClosingEventArgs closingArgs)
        {
            if(_playerServer.AppProcess != null
                && _playerServer.AppProcess.State != PlayerAppProcess.AppState.Down)
            {
                _playerServer.AppProcess.Terminate();
            }
        }

        public virtual Result OnStartup(UIControlledApplication uiApp)
        {
            // Setup the _appProcess
            _playerServer = new PlayerServer(GetPlayerAppProcess());

            // For real we should get this from uiControlledApplication, but
            // what we have here is okay for now.
            uiControlledApp = DynamoRevitApp.UIControlledApplication;

            return Result.Succeeded;
        }

        /// <summary>
        /// Lets the Dynamo host clean up only when the server was ever initialized with such a
        /// client.
        /// </summary>
        public virtual Result OnShutdown(UIControlledApplication uiApp)
        {
            if (_playerServer?.HostClient is DynamoPlayerExtension.Host.PlayerHostDynamo dynHost)
            {
                dynHost.HandleHostShutdown();
            }
            return Result.Succeeded;
        }
    
    }

    public class RevitPlayerUtils
    {
        /// <summary>
        /// Older mapping that uses three-letter host country codes; English and any unlisted
        /// language map to en/ENU.
        /// </summary>
        internal static void ConvertRevitLanguageToISOcodes_OldPlayer(UIControlledApplication uiControlledApp, ref string lang, ref string country)
        {
            switch (uiControlledApp.ControlledApplication.Language) 
            {

                case LanguageType.English_USA:
                case LanguageType.English_GB:
                default: //English
                    lang = "en";
                    country = "ENU";
                    break;
                case LanguageType.German:
                    lang = "de";
                    country = "DEU";
                    break;
                case LanguageType.Spanish:
                    lang = "es";
                    country = "ESP";
                    break;
                case LanguageType.French:
                    lang = "fr";
                    country = "FRA";
                    break;
                case LanguageType.Italian:
                    lang = "it";
                    country = "ITA";
                    break;
                case LanguageType.Chinese_Simplified:
                    lang = "zh-Hans";
                    country = "CHS";
                    break;
                case LanguageType.Chinese_Traditional:
                    lang = "zh-Hant";
                    country = "CHT";
                    break;
                case LanguageType.Japanese:
                    lang = "ja";
                    country = "JPN";
                    break;
                case LanguageType.Korean:
                    lang = "ko";
                    country = "KOR";
                    break;
                case LanguageType.Russian:
                    lang = "ru";
                    country = "RUS";
                    break;
                case LanguageType.Czech:
                    lang = "cs";
                    country = "CSY";
                    break;
                case LanguageType.Polish:
                    lang = "pl";
                    country = "PLK";
                    break;
                case LanguageType.Brazilian_Portuguese:
                    lang = "pt";
                    country = "PTB";
                    break;
            }
        }

        /// <summary>
        /// Maps the host UI language to a language code and a two-letter country code. Unlisted
        /// languages fall to en-US, and English_GB is the only English variant kept distinct.
        /// </summary>
        public static void ConvertRevitLanguageToISOcodes(UIControlledApplication uiControlledApp, ref string lang, ref string country) 
        {
            switch (uiControlledApp.ControlledApplication.Language)
            {
                default: //English
                    lang = "en";
                    country = "US";
                    break;
                case LanguageType.German:
                    lang = "de";
                    country = "DE";
                    break;
                case LanguageType.Spanish:
                    lang = "es";
                    country = "ES";
                    break;
                case LanguageType.French:
                    lang = "fr";
                    country = "FR";
                    break;
                case LanguageType.Italian:
                    lang = "it";
                    country = "IT";
                    break;
                case LanguageType.Chinese_Simplified:
                    // Both Chinese variants share "zh" and are told apart only by the country
                    // code, CN or TW.
                    lang = "zh";
                    country = "CN";
                    break;
                case LanguageType.Chinese_Traditional:
                    lang = "zh";
                    country = "TW";
                    break;
                case LanguageType.Japanese:
                    lang = "ja";
                    country = "JP";
                    break;
                case LanguageType.Korean:
                    lang = "ko";
                    country = "KR";
                    break;
                case LanguageType.Russian:
                    lang = "ru";
                    country = "RU";
                    break;
                case LanguageType.Czech:
                    lang = "cs";
                    country = "CZ";
                    break;
                case LanguageType.Polish:
                    lang = "pl";
                    country = "PL";
                    break;
                case LanguageType.Brazilian_Portuguese:
                    lang = "pt";
                    country = "BR";
                    break;
                case LanguageType.English_GB:
                    lang = "en";
                    country = "GB";
                    break;
            }
        }
    }
}
