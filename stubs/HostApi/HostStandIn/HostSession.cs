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

        public ControlledApplication CreateControlledApplication() => new ControlledApplication(Application);

        public UIControlledApplication CreateUIControlledApplication() => new UIControlledApplication(UIApplication);

        public void RaiseApplicationInitialized() => Application.RaiseApplicationInitialized();

        public void RaiseIdling() => UIApplication.RaiseIdling();

        public void RaiseApplicationClosing() => UIApplication.RaiseApplicationClosing();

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
