/*
 * Add-in application that wires the steel connection UI into Revit. The constructor installs an
 * assembly resolver before anything else loads; OnStartup then loads the unit table, hands this
 * object to SteelModelManager as its UI proxy, registers commands, hooks ViewActivated and Idling,
 * and adds and activates three external servers. OnShutdown clears units, unhooks both events and
 * unregisters commands. Idling passes each open document to SteelModelManager.Idling, while view
 * activation and proxy status calls both raise the static DocStatusChanged event. Analyser loads
 * its library lazily, once.
 */
using System;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

using Autodesk.SteelConnectionsDB;

using System.IO;
using System.Diagnostics;

using System.Linq;
using Autodesk.SteelConnectionsDB.Utils;
using Autodesk.SteelConnectionsUI.Commands;
using Autodesk.Revit.DB.Structure.StructuralSettings;

namespace Autodesk.SteelConnectionsUI
{
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), Journaling(JournalingMode.UsingCommandData)]
    public class SteelConnection : IExternalApplication, IUIProxy
    {
        private AddInId m_thisAppId;

        /// <summary>
        /// The load is tried at most once; if LoadStructuralAnalysisLib gives null, the flag stops
        /// further tries and null is returned from then on.
        /// </summary>
        public static object Analyser
        {
            get
            {
                if (_analyzer == null && !_bAnalyzerLoaded)
                {
                    LoadAnalyzer();
                }
                return _analyzer;
            }
            private set { _analyzer = value; }
        }

        private static void LoadAnalyzer()
        {
            Analyser =  Utils.LoadStructuralAnalysisLib();
            _bAnalyzerLoaded = true;
        }
        private static object _analyzer = null;
        private static bool _bAnalyzerLoaded = false;

        public SteelConnection()
        {
            // It is important to install the add-ins locator class  as early as possible in order
            // to be able to resolve references at run-time (look for AppDomain.CurrentDomin.AssemblyResolve event)
            // The AddIns folder need to be under the main SteelConnections folder
            InstallAddInsLocator();
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            UnitsTransform.Clear();
            // Removing with a new delegate works because delegates to the same instance and method
            // compare equal.
            application.Idling -= new EventHandler<IdlingEventArgs>(Application_Idling);
            ExtCommands.UnRegisterCommands(application);
            application.ViewActivated -= new EventHandler<ViewActivatedEventArgs>(Application_ViewActivated);
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application)
        {
            m_thisAppId = application.ActiveAddInId;

            // Transferring Unit type data from json to dictonary
            UnitsTransform.FillUnits();

            // Registering access to the user interface from model 
            SteelModelManager.Instance.UIProxy = this; 

            ExtCommands.RegisterCommands(application);
            application.ViewActivated += new EventHandler<ViewActivatedEventArgs>(Application_ViewActivated);
            application.Idling += new EventHandler<IdlingEventArgs>(Application_Idling);

            // Steel Connections server
            ExternalService modifyConnectionParametersService = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ModifyConnectionParametersService);
            // Each server is added only when the service exists and is a SingleServerService;
            // after AddServer, SetActiveServer makes it the one Revit calls, and a failure is
            // caught so startup still succeeds.
            if (modifyConnectionParametersService != null && modifyConnectionParametersService is SingleServerService)
            {
                try
                {
                    SingleServerService singleServerService = (SingleServerService)modifyConnectionParametersService;
                    IExternalServer modifyConnectionParametersServer = new ModifyConnectionParametersServer();
                    modifyConnectionParametersService.AddServer(modifyConnectionParametersServer);
                    singleServerService.SetActiveServer(modifyConnectionParametersServer.GetServerId());
                }
                catch (Exception)
                { }
            }

            // Steel Holes server
            ExternalService holeDefinitionService = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.HoleDefinitionService);
            if (holeDefinitionService != null && holeDefinitionService is SingleServerService)
            {
                try
                {
                    SingleServerService singleServerService = (SingleServerService)holeDefinitionService;
                    IExternalServer holeDefinitionServer = new HoleDefinitionServer();
                    holeDefinitionService.AddServer(holeDefinitionServer);
                    singleServerService.SetActiveServer(holeDefinitionServer.GetServerId());
                }
                catch (Exception)
                { }
            }

            // Steel Ranges server
            ExternalService modifyConnectionRangesService = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ModifyConnectionRangesService);
            if (modifyConnectionRangesService != null && modifyConnectionRangesService is SingleServerService)
            {
                try
                {
                    SingleServerService singleServerService = (SingleServerService)modifyConnectionRangesService;
                    IExternalServer modifyConnectionRangesServer = new ModifyConnectionRangesServer();
                    modifyConnectionRangesService.AddServer(modifyConnectionRangesServer);
                    singleServerService.SetActiveServer(modifyConnectionRangesServer.GetServerId());
                }
                catch (Exception)
                { }
            }
 
            return Result.Succeeded;
        }

        private void Application_Idling(object sender, IdlingEventArgs e)
        {
            // Revit raises Idling with the UIApplication as sender.
            UIApplication uiApplication = sender as UIApplication;

            // Idle twice per document, the 1st time is for populating materials/rolled-sections/fastener-patterns
            DocumentSet docSet = uiApplication.Application.Documents;
            using (DocumentSetIteratorForward docIter = new DocumentSetIteratorForward(docSet))
            {
                while (docIter.MoveNext())
                {
                    Document doc = docIter.Current as Document;
                    if (doc != null)
                    {
                        bool bNeedRaising = false;
                        // Each open document is passed on in turn; if any reports more work,
                        // SetRaiseWithoutDelay asks Revit to raise the next Idling event without
                        // waiting.
                        SteelModelManager.Instance.Idling(doc, ref bNeedRaising);
                        if (bNeedRaising)
                        {
                            e.SetRaiseWithoutDelay();
                        }
                    }
                }
            }
        }

        private void Application_ViewActivated(object sender, ViewActivatedEventArgs e)
        {
            if (DocStatusChanged != null)
            {
                // View activation raises the event with null arguments.
                DocStatusChanged(null);
            }
        }

        private void InstallAddInsLocator()
        {
            UIAddInsLocator locator = new UIAddInsLocator();
            locator.InstallLocator(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName));
        }

        /// <summary>
        /// Explicit implementation lets the model side, through the IUIProxy set in OnStartup,
        /// raise the static event of the same name with its own arguments.
        /// </summary>
        void IUIProxy.DocStatusChanged(EventArgs e)
        {
            if (DocStatusChanged != null)
            {
                DocStatusChanged(e);
            }
        }

        // call this function when it is required to show a message dialog during updating process, so we will not break the update process
        public void DisplayWarning(string strTitle, string strWarning, string strAdditionalInfo="")
        {
            using(TaskDialog taskDialog = new TaskDialog(strTitle))
            {
                taskDialog.MainInstruction = strWarning;
                // The extra text is shown only when it is not blank.
                if (!string.IsNullOrWhiteSpace(strAdditionalInfo))
                {
                    taskDialog.MainContent = strAdditionalInfo;
                }

                taskDialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
                // Without the automatic prefix the title appears exactly as passed.
                taskDialog.TitleAutoPrefix = false;
                taskDialog.CommonButtons = TaskDialogCommonButtons.Close;
                taskDialog.Show();
            }
        }

        public bool IsInSketchMode(Document doc)
        {
            return BrowserUtility.IsInSketchMode(doc);
        }

        public delegate void DocumentStatusChanged(EventArgs e = null);
        /// <summary>
        /// Static, so listeners can subscribe without a reference to the application instance.
        /// </summary>
        public static event DocumentStatusChanged DocStatusChanged;
    }
}
