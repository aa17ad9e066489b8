// Stand-in for the host's own session: one application with its UI, the controlled applications
// handed to add-ins at start-up, and the application-level events that only the host raises.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.HostStandIn
{
    public class HostSession
    {
        public HostSession()
        {
            Application = new Application();
            UIApplication = new UIApplication(Application);
            Autodesk.Revit.DB.ExternalService.ExternalServiceRegistry.RegisterBuiltInServices();
        }

        public Application Application { get; }
        public UIApplication UIApplication { get; }

        /// <summary>The application as one add-in sees it at start-up (with the add-in's id, if it has one).</summary>
        public ControlledApplication CreateControlledApplication(AddInId addInId = null) => new ControlledApplication(Application) { ActiveAddInId = addInId };

        public UIControlledApplication CreateUIControlledApplication(AddInId addInId = null)
        {
            var app = new UIControlledApplication(UIApplication) { ActiveAddInId = addInId };
            app.ControlledApplication.ActiveAddInId = addInId;
            return app;
        }

        public void RaiseApplicationInitialized() => Application.RaiseApplicationInitialized();

        public void RaiseIdling() => UIApplication.RaiseIdling();

        /// <summary>Raises ApplicationClosing; false when a handler cancelled the closing.</summary>
        public bool RaiseApplicationClosing() => UIApplication.RaiseApplicationClosing();

        /// <summary>Runs the commands posted since the last call; returns what each did.</summary>
        public IList<string> RunPostedCommands() => UIApplication.RunPostedCommands();

        public ExternalCommandData CreateCommandData(IDictionary<string, string> journalData = null) => new ExternalCommandData
        {
            Application = UIApplication,
            View = UIApplication.ActiveUIDocument?.Document.ActiveView,
            JournalData = journalData ?? new Dictionary<string, string>(),
        };
    }
}
