/*
 * Hooks a model-browser add-in into Revit start-up and shutdown: it registers a cloud-model UI
 * server, document and web-service observers, and handlers for the Save As Cloud Model,
 * Collaborate, Collaborate Cloud and Open Cloud Model commands. OnStartup binds the commands and
 * UI events and records the host in static properties. The browser control, analytics and
 * web-service observer are only set up later, in the ApplicationInitialized handler. Theme,
 * recent-file and project-visibility changes are forwarded as named events through
 * EventDispatcher.Instance to the browser UI. SaveAsCloudModel is static and shared by the save-as
 * and collaborate workflows.
 */
namespace ModelBrowser
{
    using System;
    using System.IO;
    using System.Windows;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.UI.Windows;
    using CEFRevitUtils;
    using UIFramework;
    using UIFrameworkServices;

    /// <summary>
    /// Revit external application whose static UIApp and ProductInfo let static code such as
    /// SaveAsCloudModel reach the host without an instance.
    /// </summary>
    internal class ModelBrowserApplication : IExternalApplication
    {
        /// <summary>
        /// Created only in RegisterAdWebServiceObserver after application initialization, and only
        /// if AdWebServicesBase has an instance; otherwise it stays null, which
        /// UnRegisterAdWebServiceObserver checks.
        /// </summary>
        private AdWebServicesObserver adWSObserver;
        /// <summary>
        /// Created at most once, in RegisterDocumentEventObserver, and reused by the unregister
        /// call at shutdown.
        /// </summary>
        private DocumentEventObserver docEventObserver;
        /// <summary>
        /// Null until AppInitializedHandler creates the browser control;
        /// BindingOpenCloudModelCmd_CanExecute keeps the open-cloud-model command disabled while it
        /// is null.
        /// </summary>
        private ModelBrowser.Adapters.IBrowserControlAdapter browser;

        /// <summary>
        /// Assigned in OnStartup and set to null in OnShutdown; AppInitializedHandler skips browser
        /// creation when it is null.
        /// </summary>
        public static UIControlledApplication UIApp
        {
            get;
            protected set;
        }

        /// <summary>
        /// Assigned in OnStartup and read by SaveAsCloudModel for the product type passed to the
        /// entitlement check.
        /// </summary>
        public static RevitProductInfo ProductInfo
        {
            get;
            protected set;
        }

        /// <summary>
        /// Only registrations happen here; the browser, analytics and web-service observer wait for
        /// ApplicationInitialized, and every path returns Succeeded.
        /// </summary>
        public Result OnStartup(UIControlledApplication uiApp)
        {
            // Register CloudModelUIServer for core Revit to invoke the UI
            Autodesk.Revit.DB.EntitlementExternalServiceUtils.RegisterCloudModelUIServer(new CloudModelUIServer());

            // Register the element change observer here.
            ModelBrowser.WorksharingUI.OpenModelObserver.registerSingleton(uiApp.getUIApplication());

            Autodesk.Revit.ApplicationServices.ControlledApplication application = uiApp.ControlledApplication;
            // Browser creation and web-service observer registration are deferred to this handler,
            // so they run once the application has finished initializing.
            application.ApplicationInitialized += new EventHandler<Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs>(AppInitializedHandler);
            UIApp = uiApp;

            // Bind Save as/Collaborate/Open commands to CanExecute/Execute events.
            ////// Save as
            RevitCommandId saveAsCloudModelCommandId = RevitCommandId.LookupCommandId("ID_REVIT_FILE_SAVE_AS_CLOUD_MODEL");
            // Each binding routes a built-in Revit command id to the handlers below: Revit asks
            // CanExecute whether the command is available and calls Executed when it is invoked.
            AddInCommandBinding saveAsCloudModelCommandBinding = uiApp.CreateAddInCommandBinding(saveAsCloudModelCommandId);
            saveAsCloudModelCommandBinding.Executed += new EventHandler<Autodesk.Revit.UI.Events.ExecutedEventArgs>(BindingSaveasCloudModelCmd_Executed);
            saveAsCloudModelCommandBinding.CanExecute += new EventHandler<Autodesk.Revit.UI.Events.CanExecuteEventArgs>(BindingSaveasCloudModelCmd_CanExecute);

            ////// Collaborate with collaborationUI.
            RevitCommandId collaborateCommandId = RevitCommandId.LookupCommandId("ID_COLLABORATE");
            AddInCommandBinding collaborateCommandBinding = uiApp.CreateAddInCommandBinding(collaborateCommandId);
            collaborateCommandBinding.Executed += new EventHandler<Autodesk.Revit.UI.Events.ExecutedEventArgs>(BindingCollaborateCmd_Executed);
            collaborateCommandBinding.CanExecute += new EventHandler<Autodesk.Revit.UI.Events.CanExecuteEventArgs>(BindingCollaborateCmd_CanExecute);

            ////// Collaborate Cloud for workshared models.
            RevitCommandId collaborateCloudCommandId = RevitCommandId.LookupCommandId("ID_COLLABORATE_360");
            AddInCommandBinding collaborateCloudCommandBinding = uiApp.CreateAddInCommandBinding(collaborateCloudCommandId);
            collaborateCloudCommandBinding.Executed += new EventHandler<Autodesk.Revit.UI.Events.ExecutedEventArgs>(BindingCollaborateCloudCmd_Executed);
            collaborateCloudCommandBinding.CanExecute += new EventHandler<Autodesk.Revit.UI.Events.CanExecuteEventArgs>(BindingCollaborateCloudCmd_CanExecute);

            ////// Open cloud model.
            RevitCommandId openCloudModelCommandId = RevitCommandId.LookupCommandId("ID_FILE_OPEN_CLOUD_MODEL");
            AddInCommandBinding openCloudModelCommandBinding = uiApp.CreateAddInCommandBinding(openCloudModelCommandId);
            openCloudModelCommandBinding.Executed += new EventHandler<Autodesk.Revit.UI.Events.ExecutedEventArgs>(BindingOpenCloudModelCmd_Executed);
            openCloudModelCommandBinding.CanExecute += new EventHandler<Autodesk.Revit.UI.Events.CanExecuteEventArgs>(BindingOpenCloudModelCmd_CanExecute);

            uiApp.ThemeChanged += new EventHandler<Autodesk.Revit.UI.Events.ThemeChangedEventArgs>(ThemeChanged);
            uiApp.getUIApplication().UserInterfaceOptionsChanged += new EventHandler<Autodesk.Revit.UI.Events.UserInterfaceOptionsChangedEventArgs>(UserInterfaceOptionsChanged);
            uiApp.getUIApplication().RecentPinStatusChanged += new EventHandler<Autodesk.Revit.UI.Events.RecentPinStatusChangedEventArgs>(RecentPinStatusChanged);
            uiApp.getUIApplication().ProjectVisibilityOptionsChanged += new EventHandler<Autodesk.Revit.UI.Events.ProjectVisibilityOptionsChangedEventArgs>(ProjectVisibilityOptionsChanged);

            // Must be set before any save-as command runs, because SaveAsCloudModel reads
            // ProductInfo.ProductType.
            ProductInfo = new RevitProductInfo(uiApp.ControlledApplication);

            RegisterDocumentEventObserver(uiApp.ControlledApplication);

            return Result.Succeeded;
        }

        /// <summary>
        /// Undoes the registrations made in OnStartup and in the initialization handler; the
        /// command bindings and the ApplicationInitialized subscription are not removed here.
        /// </summary>
        public Result OnShutdown(UIControlledApplication uiApp)
        {
            ModelBrowser.WorksharingUI.OpenModelObserver.unregisterSingleton();

            UnRegisterDocumentEventObserver(uiApp.ControlledApplication);
            UnRegisterAdWebServiceObserver();

            // Removing a newly created delegate works because delegate equality compares the
            // target object and method, so it matches the one added in OnStartup.
            uiApp.ThemeChanged -= new EventHandler<Autodesk.Revit.UI.Events.ThemeChangedEventArgs>(ThemeChanged);
            uiApp.getUIApplication().UserInterfaceOptionsChanged -= new EventHandler<Autodesk.Revit.UI.Events.UserInterfaceOptionsChangedEventArgs>(UserInterfaceOptionsChanged);
            uiApp.getUIApplication().RecentPinStatusChanged -= new EventHandler<Autodesk.Revit.UI.Events.RecentPinStatusChangedEventArgs>(RecentPinStatusChanged);
            uiApp.getUIApplication().ProjectVisibilityOptionsChanged -= new EventHandler<Autodesk.Revit.UI.Events.ProjectVisibilityOptionsChangedEventArgs>(ProjectVisibilityOptionsChanged);

            // After this, the static UIApp is null, so anything that reads it after shutdown sees
            // no application.
            UIApp = null;

            return Result.Succeeded;
        }

        /// <summary>
        /// The null check makes repeated calls create and register only one observer, which is
        /// wired to the shared EventDispatcher.
        /// </summary>
        private void RegisterDocumentEventObserver(Autodesk.Revit.ApplicationServices.ControlledApplication application)
        {
            if (docEventObserver == null)
            {
                docEventObserver = new DocumentEventObserver(EventDispatcher.Instance);
                docEventObserver.RegisterEventHandlers(application);
            }
        }

        /// <summary>
        /// Does nothing if no observer was ever registered; the field itself is left as it is.
        /// </summary>
        private void UnRegisterDocumentEventObserver(Autodesk.Revit.ApplicationServices.ControlledApplication application)
        {
            // Remove existing event handlers
            if (docEventObserver != null)
            {
                docEventObserver.UnRegisterEventHandlers(application);
            }
        }

        /// <summary>
        /// Requires the AdWebServicesBase singleton; if GetInstance returns null, no observer is
        /// created and adWSObserver stays null.
        /// </summary>
        private void RegisterAdWebServiceObserver()
        {
            Autodesk.Revit.AdWebServicesBase instanceBase = Autodesk.Revit.AdWebServicesBase.GetInstance();

            if (instanceBase != null)
            {
                adWSObserver = new AdWebServicesObserver(EventDispatcher.Instance);
                instanceBase.AddObserver(adWSObserver);
            }
        }

        /// <summary>
        /// Both checks are needed because shutdown can happen before initialization registered an
        /// observer, or without a web-services instance.
        /// </summary>
        private void UnRegisterAdWebServiceObserver()
        {
            Autodesk.Revit.AdWebServicesBase instanceBase = Autodesk.Revit.AdWebServicesBase.GetInstance();

            if (instanceBase != null && adWSObserver != null)
            {
                instanceBase.RemoveObserver(adWSObserver.GetId());
            }
        }

        /// <summary>
        /// Runs once Revit is initialized: it feeds analytics, registers the external event
        /// handlers, then builds the browser and the observers that depend on it.
        /// </summary>
        private void AppInitializedHandler(Object send, Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs evtArgs)
        {
            // Hand the application to the analytics instance.
            ModelBrowserAdpAnalytics.Instance.setApplication(UIApp);

            ModelBrowserAdpAnalytics.Instance.collectInitialData(
                startFromSplashScreen: true,
                recentFilePageVisible: !Autodesk.Revit.UI.RecentFileProvider.IsRecentFilePageDisabled());

            // The debug-mode flag decides whether the handlers are registered for cloud-workflow
            // test automation.
            CEFRevitUtils.APIHandlers.ExternalEventsManager.Instance.RegisterHandlers(
                Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("EnableCloudWorkflowTestAutomation"));

            // The browser is placed in the host's model-browser slot before the adapter is stored,
            // and the web-service observer and playback handler are registered only after that.
            if (UIApp != null)
            {
                // Create browser early since we may need to send data via
                // events before the first open
                System.Windows.Controls.UserControl control = BrowserControlHelper.CreateBrowser();
                UIApp.SetModelBrowserContent(control);
                this.browser = BrowserControlHelper.CreateControlAdapter(control);

                RegisterAdWebServiceObserver();

                RegisterOpenDocumentHandler(send, evtArgs);
            }
        }

        /// <summary>
        /// The sender and event arguments are not used; the method only registers
        /// OnOpenDocumentPlayback for journal playback of the open-document event.
        /// </summary>
        private void RegisterOpenDocumentHandler(Object sender, EventArgs e)
        {
            // Register the Event playback handler for OpenDocumentEvent
            JournalRibbonEvent.registerPlayBackHandler(ModelBrowserAddinEvent.OpenDocumentEvent, OnOpenDocumentPlayback);
        }

        /// <summary>
        /// Replays a journaled open-document action; strings for other events return without doing
        /// anything.
        /// </summary>
        private void OnOpenDocumentPlayback(string journalStr)
        {
            if (!journalStr.StartsWith(ModelBrowserAddinEvent.OpenDocumentEvent))
            {
                return;
            }

            // Get the args which are the substring after ModelBrowserAddinEvent.OpenDocumentEvent &&
            // the subsequent ':'.
            string extraStr = journalStr.Substring(ModelBrowserAddinEvent.OpenDocumentEvent.Length + 1);
            // The text after the event name and one separator is split at its first colon, so the
            // path may not contain a colon and a colon must be present. For example,
            // "model.rvt:detach" gives colonIdx 9, pathStr "model.rvt" and optionsStr "detach".
            int colonIdx = extraStr.IndexOf(':');
            string pathStr = extraStr.Substring(0, colonIdx);
            string optionsStr = extraStr.Substring(colonIdx + 1);
            ModelBrowser.Journal.OpenModelWrapper.Execute(UIApp.getUIApplication(), null, pathStr, optionsStr);
        }

        /// <summary>
        /// The expression reduces to "not in cloud and not workshared": for a cloud model the first
        /// operand fails, and for a local model the second needs IsWorkshared false.
        /// </summary>
        private bool IsNoCollaborationEnabled(Autodesk.Revit.DB.Document doc)
        {
            return !doc.IsModelInCloud && ((!doc.IsWorkshared) || (doc.IsModelInCloud));
        }

        /// <summary>
        /// When the sender is not a UIApplication, the status is only journaled and e.CanExecute is
        /// left as Revit passed it.
        /// </summary>
        private void BindingCollaborateCmd_CanExecute(object sender, Autodesk.Revit.UI.Events.CanExecuteEventArgs e)
        {
            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;

            if (app == null)
            {
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus("bindingCollaborateCmd_CanExecute", "no UIApplication is available");
                return;
            }

            // Viewer mode, no open document, or the debug ribbon switch turned off each disable
            // the command before the document is examined.
            if (app.IsViewerModeActive ||
                app.ActiveUIDocument == null)
            {
                e.CanExecute = false;
                return;
            }

            if (!Autodesk.Revit.DB.Collaborate.DebugModeInterface.getEnableCollaborationInRibbon())
            {
                e.CanExecute = false;
                return;
            }

            Autodesk.Revit.DB.Document doc = app.ActiveUIDocument.Document;
            // Enabled only for a local, non-workshared document on which worksharing can be
            // enabled.
            e.CanExecute = this.IsNoCollaborationEnabled(doc) 
                && doc.CanEnableWorksharing();
        }

        /// <summary>
        /// Opens the collaborate dialogs for the active document; failures are journaled and
        /// reported to the user, not rethrown.
        /// </summary>
        private void BindingCollaborateCmd_Executed(object sender, Autodesk.Revit.UI.Events.ExecutedEventArgs e)
        {
            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;

            if (app == null)
            {
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus("bindingCollaborateCmd_Executed", "no UIApplication is available");
                return;
            }

            try
            {
                // The initialization flag stays true for the whole dialog flow, and the finally
                // block resets it even when the dialogs throw.
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.setCollaborateInitialionFlag(true);
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.clearAllEditors();

                ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands.ShowCollaborateCommand showCollaborateCommand
                    = new ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands.ShowCollaborateCommand(app);
                showCollaborateCommand.Execute(null);
            }
            catch (Exception exp)
            {
                // The null-conditional is redundant for a caught exception but harmless; the full
                // exception text goes to the journal before the error dialog is shown.
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus("bindingCollaborateCmd_Executed", "an exception occurred: " + exp?.ToString());

                ModelBrowser.WorksharingUI.ExceptionUtils.ShowFailedCollaborationError();
            }
            finally
            {
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.setCollaborateInitialionFlag(false);
            }
        }

        /// <summary>
        /// Same early exits as the Collaborate check, but the final test selects the opposite kind
        /// of document: one that is already workshared.
        /// </summary>
        private void BindingCollaborateCloudCmd_CanExecute(object sender, Autodesk.Revit.UI.Events.CanExecuteEventArgs e)
        {
            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;

            if (app == null)
            {
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus(
                    "BindingCollaborateCloudCmd_CanExecute", "no UIApplication is available");
                return;
            }

            if (app.IsViewerModeActive ||
                app.ActiveUIDocument == null)
            {
                e.CanExecute = false;
                return;
            }

            if (!Autodesk.Revit.DB.Collaborate.DebugModeInterface.getEnableCollaborationInRibbon())
            {
                e.CanExecute = false;
                return;
            }

            Autodesk.Revit.DB.Document doc = app.ActiveUIDocument.Document;
            // Enabled only for a local workshared document on which CanEnableWorksharing still
            // returns true.
            e.CanExecute = doc.IsWorkshared && !doc.IsModelInCloud && doc.CanEnableWorksharing();
        }

        // Currently only set up for local sync AKA migration here.
        private void BindingCollaborateCloudCmd_Executed(object sender, Autodesk.Revit.UI.Events.ExecutedEventArgs e)
        {
            // Runs the save-local step first; if that command can no longer execute afterwards,
            // the flow goes on to the cloud save-as dialog in collaborate mode.
            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;

            if (app == null)
            {
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus(
                    "bindingCollaborate360Cmd_Executed", "no UIApplication is available");
                return;
            }

            try
            {
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.setCollaborateInitialionFlag(true);
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.clearAllEditors();

                ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands.SaveLocalFileCommand saveBeforeSyncToCloudCommand
                    = new ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands.SaveLocalFileCommand(app);

                // The try migrate dialog gets shown as part of the execute command.
                // This is because the application is always able to try to migrate when the command is
                // pressed and the doc is saved locally. Opposed to autosync workflows.
                saveBeforeSyncToCloudCommand.Execute(null);

                // CanExecute is checked after Execute, so it reflects the state the save-local
                // command left behind.
                if (!saveBeforeSyncToCloudCommand.CanExecute(app))
                {
                    // User hit 'Let's do it'. show save as dialog.
                    SaveAsCloudModel(app, true);
                }
            }
            catch (Exception exp)
            {
                ModelBrowser.ExternalEvents.JournalUtils.JournalInitializationStatus(
                    "bindingCollaborateCmd_Executed", "an exception occurred: " + exp?.ToString());

                ModelBrowser.WorksharingUI.ExceptionUtils.ShowFailedCollaborationError();
            }
            finally
            {
                Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.setCollaborateInitialionFlag(false);
            }
        }

        /// <summary>
        /// Unlike the other CanExecute handlers, a sender that is not a UIApplication throws here
        /// instead of being journaled.
        /// </summary>
        private void BindingSaveasCloudModelCmd_CanExecute(object sender, Autodesk.Revit.UI.Events.CanExecuteEventArgs e)
        {
            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;

            if (app == null)
            {
                // This throw is outside the try below, so it reaches Revit instead of just
                // disabling the command.
                throw new Exception("from save command execution.");
            }

            try
            {
                // Enabled only for a non-family, local document that can enable worksharing, with
                // the cloud add-on loaded; a workshared document also needs a product other than
                // MassingAndSite.
                e.CanExecute = 
                    (app.ActiveUIDocument != null 
                    && !app.ActiveUIDocument.Document.IsFamilyDocument 
                    && (!app.ActiveUIDocument.Document.IsWorkshared || app.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.MassingAndSite)
                    && app.ActiveUIDocument.Document.CanEnableWorksharing()
                    && !app.ActiveUIDocument.Document.IsModelInCloud
                    && Autodesk.Revit.ApplicationServices.Application.IsCloudCollaborationAddonLoaded());
            }
            catch (Exception ex)
            {
                // Any exception from these checks leaves the command disabled, and the reason is
                // written to the journal.
                e.CanExecute = false;
                app.Application.WriteJournalComment(string.Format("Save as cloud model command is disabled because of {0}", ex.Message), true);
            }
        }

        /// <summary>
        /// Editors are cleared first, then the shared save-as routine runs in plain save-as mode
        /// (isCollobrateWorkflow false).
        /// </summary>
        private void BindingSaveasCloudModelCmd_Executed(object sender, Autodesk.Revit.UI.Events.ExecutedEventArgs e)
        {
            Autodesk.Revit.DB.Collaborate.CollaborateInitialionInterface.clearAllEditors();

            Autodesk.Revit.UI.UIApplication app = sender as Autodesk.Revit.UI.UIApplication;
            SaveAsCloudModel(app, false);
        }

        private void BindingOpenCloudModelCmd_Executed(object sender, Autodesk.Revit.UI.Events.ExecutedEventArgs e)
        {
            // Path to browser index file with additional hash bang URL for BIM360
            if (!this.browser.Address.Contains("BIM360"))
            {
                // The hash route is appended only when the address does not already contain
                // "BIM360", so an address already showing that route is left unchanged.
                this.browser.Address = AddressHelper.GetHomePageUrl() + "#/BIM360";
            }

            // Invoking the model-browser command shows the browser that now points at the cloud
            // route.
            CommandHandlerService.invokeCommandHandler("ID_REVIT_MODEL_BROWSER");
        }

        /// <summary>
        /// Keeps the command disabled until AppInitializedHandler has created the browser, which
        /// the Executed handler dereferences.
        /// </summary>
        private void BindingOpenCloudModelCmd_CanExecute(object sender, Autodesk.Revit.UI.Events.CanExecuteEventArgs e)
        {
            e.CanExecute = this.browser != null;
        }

        /// <summary>
        /// Save as cloud model with cloud entitlement dialog.
        /// </summary>
        /// <param name="app">current revit ui application</param>
        /// <param name="isCollobrateWorkflow">is collobrate workflow or not; pass true in collobrate scenario, false in save as scenario.</param>
        public static void SaveAsCloudModel(Autodesk.Revit.UI.UIApplication app, bool isCollobrateWorkflow)
        {
            // Each early exit leaves without saving: viewer mode, background calculation, failed
            // sign-on, failed entitlement or a cancelled dialog. A null app, a null document or an
            // empty account id throws instead.
            if (app == null)
            {
                throw new Exception("from save as cloud model command execution.");
            }

            // In viewer mode a license-status dialog is shown unless the suppress-UI debug flag is
            // set; the "file not saved" dialog is always shown before returning.
            if (app.IsViewerModeActive)
            {
                if (!Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("ForceViewerModeAndSuppressUI"))
                {
                    Autodesk.Revit.UI.TaskDialog taskDialog = new Autodesk.Revit.UI.TaskDialog(ModelBrowser.Properties.Resources.String_Revit_CurrentLicenseStatusTitle);
                    taskDialog.MainIcon = Autodesk.Revit.UI.TaskDialogIcon.TaskDialogIconWarning;
                    taskDialog.TitleAutoPrefix = false;
                    taskDialog.MainInstruction = String.Format(ModelBrowser.Properties.Resources.String_Revit_CurrentLicenseStatus_MainInstruction,
                        app.Application.VersionName,
                        app.Application.VersionBuild,
                        app.Application.VersionName);
                    taskDialog.MainContent = ModelBrowser.Properties.Resources.String_Revit_CurrentLicenseStatus_MainContent;
                    taskDialog.Show();
                }

                Autodesk.Revit.UI.TaskDialog notPermittedWarningDlg = new Autodesk.Revit.UI.TaskDialog("Revit");
                notPermittedWarningDlg.TitleAutoPrefix = false;
                notPermittedWarningDlg.MainInstruction = ModelBrowser.Properties.Resources.String_Revit_FileNotSaved;
                notPermittedWarningDlg.Show();

                return;
            }

            // ActiveUIDocument is read without a null check, so callers must have an open
            // document.
            Autodesk.Revit.DB.Document doc = app.ActiveUIDocument.Document;
            if (doc == null)
            {
                throw new Exception("from save as cloud model command execution.");
            }

            // Saving is refused while a background calculation is running; the dialog is disposed
            // by the using block.
            if (doc.IsBackgroundCalculationInProgress())
            {
                using (Autodesk.Revit.UI.TaskDialog warnDlg = new Autodesk.Revit.UI.TaskDialog(ModelBrowser.Properties.Resources.String_Revit_CalculationInProgressTitle))
                {
                    warnDlg.MainInstruction = ModelBrowser.Properties.Resources.String_Revit_CannotSaveAsCloudModelCalcInProgressInstruction;
                    warnDlg.MainContent = ModelBrowser.Properties.Resources.String_Revit_CannotSaveAsCloudModelCalcInProgressContent;
                    warnDlg.MainIcon = Autodesk.Revit.UI.TaskDialogIcon.TaskDialogIconWarning;
                    warnDlg.TitleAutoPrefix = false;
                    warnDlg.CommonButtons = Autodesk.Revit.UI.TaskDialogCommonButtons.Close;
                    warnDlg.Show();
                }

                return;
            }

            // Continues only if the sign-on step for cloud workflows succeeds.
            if (!AuthWorkflows.HandleSSOForCloudWorkflow())
            {
                return;
            }

            // Both flags feed the entitlement check; hasBim360Account stays false unless an active
            // cloud server implements ICollaborateInterface.
            bool productHasSubscription = Autodesk.Revit.ApplicationServices.Application.IsOnSubscription();
            bool hasBim360Account = false;

            Autodesk.Revit.DB.ExternalService.ExternalServiceId cloudExternalServiceId
                = Autodesk.Revit.DB.ExternalService.ExternalServices.BuiltInExternalServices.CloudExternalService;
            Autodesk.Revit.DB.ExternalService.SingleServerService cloudExternalService
                = Autodesk.Revit.DB.ExternalService.ExternalServiceRegistry.GetService(cloudExternalServiceId) as Autodesk.Revit.DB.ExternalService.SingleServerService;
            if (cloudExternalService != null)
            {
                Autodesk.Revit.DB.ExternalService.IExternalServer cloudServer
                    = cloudExternalService.GetServer(cloudExternalService.GetActiveServerId());
                if (cloudServer is Autodesk.Revit.DB.Collaborate.ICollaborateInterface)
                {
                    // Reading Result blocks the calling thread until the asynchronous account
                    // query completes.
                    hasBim360Account = (cloudServer as Autodesk.Revit.DB.Collaborate.ICollaborateInterface).HasBIM360AccountsAsync().Result;
                }
            }

            // The non-short-circuit | evaluates both booleans, but on bools it gives the same
            // result as ||: true for a workshared document or a collaborate flow.
            if (!Utility.HandleSubAndEntilementForSaveasCloudModelCommand(
                app.MainWindowHandle, ProductInfo.ProductType, app.ActiveUIDocument.Document.IsWorkshared | isCollobrateWorkflow, productHasSubscription, hasBim360Account))
            {
                return;
            }

            // A title ending in ".rvt" loses its extension, so "Tower.rvt" becomes "Tower"; the
            // check is case-sensitive, so ".RVT" is kept.
            string title = app.ActiveUIDocument.Document.Title;
            if (title.EndsWith(".rvt"))
                title = title.Substring(0, title.LastIndexOf('.'));
            SaveAsCloudModelWindow win = new SaveAsCloudModelWindow(app.MainWindowHandle, title);
            win.SetValue(System.Windows.Automation.AutomationProperties.AutomationIdProperty, "SaveAsCloudModelWindow");

            // ShowDialog returns bool?, and comparing with true treats both false and null as a
            // cancel.
            if (true == win.ShowDialog())
            {
                string accountId = win.AccountId;
                string region = win.Region;
                string projectId = win.ProjectId;
                string projectName = win.ProjectName;
                string folderId = win.FolderId;
                string modelName = win.ModelName.Trim();

                // This throw is outside the try below, so the caller gets the exception and no
                // error dialog is shown.
                if (string.IsNullOrEmpty(accountId))
                {
                    throw new Exception("Failed to get the path from Save as dialog.");
                }

                // Print input information.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine(string.Format("Accounnt Id: {0}", accountId));
                sb.AppendLine(string.Format("Region: {0}", region));
                sb.AppendLine(string.Format("Project Id: {0}", projectId));
                sb.AppendLine(string.Format("Project Name: {0}", projectName));
                sb.AppendLine(string.Format("Folder Id: {0}", folderId));
                sb.AppendLine(string.Format("Model Name: {0}", modelName));
                // The chosen destination is written to the journal before any entitlement check or
                // save attempt.
                app.Application.WriteJournalComment(sb.ToString(), true);

                try
                {
                    // Before trying the save as, check if we have any granular cloud model users
                    // expecting us to disallow over limit cloud model save as.
                    if (!Utility.HasCloudModelEntitlement(true) && !Utility.HasWorksharedCloudModelEntitlement(true))
                    {
                        // Without either cloud-model entitlement, an error dialog is shown and the
                        // save-as stops before the progress dialog is created.
                        Autodesk.Revit.UI.TaskDialog errorDlg = new Autodesk.Revit.UI.TaskDialog(ModelBrowser.Properties.Resources.String_Revit_FailedToSaveAsCloudModelTitle);
                        errorDlg.TitleAutoPrefix = false;
                        errorDlg.MainInstruction = ModelBrowser.Properties.Resources.String_Revit_NoAccessToProjectMessage;
                        errorDlg.Show();
                        return;
                    }

                    // The destination picked in the dialog becomes a project with one external
                    // service whose data carries the hub id, region and folder id.
                    ModelBrowser.WorksharingUI.CollaborationProgressDialog progressDialog = null;

                    Autodesk.Revit.DB.Collaborate.Interface.IProject projectInfo = new Autodesk.Revit.DB.Collaborate.Interface.IProject()
                    {
                        Name = projectName,
                        ExternalServices = new System.Collections.Generic.List<Autodesk.Revit.DB.Collaborate.Interface.IExternalService>()
                        {
                            new Autodesk.Revit.DB.Collaborate.Interface.IExternalService()
                            {
                                Id = projectId,
                                Name = ModelBrowser.WorksharingUI.Constants.ForgeDm,
                                Data = new System.Collections.Generic.Dictionary<string, object>()
                                {
                                    { ModelBrowser.WorksharingUI.Constants.ExternalServicesHubId, accountId },
                                    { ModelBrowser.WorksharingUI.Constants.ExternalServicesRegion, region },
                                    { ModelBrowser.WorksharingUI.Constants.ExternalServicesFolderId, folderId }
                                }
                            }
                        }
                    };

                    // Parameters and owner handle are set on the class before Instance is read, so
                    // the dialog has them when it is obtained.
                    ModelBrowser.WorksharingUI.CollaborationProgressDialog.SetEventParams(app.ActiveUIDocument.Document, modelName, projectInfo, isCollobrateWorkflow);
                    ModelBrowser.WorksharingUI.CollaborationProgressDialog.SetOwnerWindowHandle(app.MainWindowHandle);

                    progressDialog = ModelBrowser.WorksharingUI.CollaborationProgressDialog.Instance;
                    progressDialog.SetParent(app.MainWindowHandle);

                    // The Revit main window is disabled before the progress dialog is shown; this
                    // method does not enable it again.
                    ModelBrowser.WorksharingUI.Utils.NativeMethods.EnableWindow(app.MainWindowHandle, false);
                    progressDialog.Show();
                }
                catch (Exception ex)
                {
                    // Exceptions from the entitlement check or from setting up the progress dialog
                    // are shown with their message and not rethrown.
                    Autodesk.Revit.UI.TaskDialog errorDlg = new Autodesk.Revit.UI.TaskDialog(ModelBrowser.Properties.Resources.String_Revit_FailedToSaveAsCloudModelTitle);
                    errorDlg.TitleAutoPrefix = false;
                    errorDlg.MainInstruction = ex.Message;
                    errorDlg.Show();
                }
            }
        }

        /// <summary>
        /// Handle theme changed event, forward to the event message framework to pass it to the model browser UI.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void ThemeChanged(Object sender, Autodesk.Revit.UI.Events.ThemeChangedEventArgs args)
        {
            try
            {
                // Only Revit ApplicationException is caught and journaled; other exceptions reach
                // the caller, and nothing is sent when the dispatcher instance is null.
                Autodesk.Revit.UI.UITheme currentTheme = Autodesk.Revit.UI.UIThemeManager.CurrentTheme;
                EventDispatcher eventDispatcher = EventDispatcher.Instance;
                if (eventDispatcher != null)
                {
                    eventDispatcher.DispatchEvent("ThemeChanged", currentTheme);
                }
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException e)
            {
                JournalService.outputComment("Failed to get CurrentTheme in ThemeChanged: " + e.Message);
            }
        }

        /// <summary>
        /// Handle User Interface Options changed event, forward to the event message framework to pass it to the model browser UI.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">User Interface Options arguments.</param>
        public void UserInterfaceOptionsChanged(Object sender, Autodesk.Revit.UI.Events.UserInterfaceOptionsChangedEventArgs args)
        {
            // Sends the same "RecentFileChanged" event as a pin change, so the UI reacts to both
            // in the same way.
            EventDispatcher eventDispatcher = EventDispatcher.Instance;
            if (eventDispatcher != null)
            {
                eventDispatcher.DispatchEvent("RecentFileChanged");
            }
        }

        /// <summary>
        /// Handle Recent file pinning status changed event, forward to the event message framework to pass it to the model browser UI.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void RecentPinStatusChanged(Object sender, Autodesk.Revit.UI.Events.RecentPinStatusChangedEventArgs args)
        {
            try
            {
                EventDispatcher eventDispatcher = EventDispatcher.Instance;
                if (eventDispatcher != null)
                {
                    // The event carries no data; the UI is expected to request the recent-file
                    // list again.
                    eventDispatcher.DispatchEvent("RecentFileChanged");
                }
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException e)
            {
                JournalService.outputComment("Failed to get recent file page status in RecentPinStatusChanged: " + e.Message);
            }
        }

        /// <summary>
        /// Handle Project visibility options changed event, forward to the event message framework to pass it to the model browser UI.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        public void ProjectVisibilityOptionsChanged(Object sender, Autodesk.Revit.UI.Events.ProjectVisibilityOptionsChangedEventArgs args)
        {
            // Visibility changes become a "ProjectsChanged" event; nothing is sent if the
            // dispatcher instance is null.
            EventDispatcher eventDispatcher = EventDispatcher.Instance;

            if (eventDispatcher != null)
            {
                eventDispatcher.DispatchEvent("ProjectsChanged");
            }
        }
    }
}
