/*
 * Tests the SteelConnection add-in's lifecycle in two ways. One runs a scripted host session and
 * checks its output lines for startup, document attach, an audit command and shutdown. The other
 * calls OnStartup and OnShutdown directly, checks the active server of three external services,
 * then posts the audit command after shutdown.
 */
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Autodesk.SteelConnectionsUI.Tests
{
    public class SteelConnectionTests
    {
        private const string AddIn = "Autodesk.SteelConnectionsUI.SteelConnection";

        [Fact]
        public void Host_StartsTheAddIn_IdleAttachesTheDocument_AuditCommandRuns_QuitShutsDown()
        {
            // The script creates a document, gives two idle passes, posts the audit command and
            // quits, and the output collects host and journal lines.
            string output = global::Host.Tests.HostRun.Run("", "new", "idle", "idle", "post ID_STEEL_CONNECTIONS_AUDIT", "quit");

            Assert.Contains("started " + AddIn + ": Succeeded", output);
            Assert.Contains("journal: Steel connections: document Project1 attached", output);
            Assert.Contains("journal: Steel connections audit: eOk", output);
            Assert.Contains("posted ID_STEEL_CONNECTIONS_AUDIT: run by the add-in", output);
            Assert.Contains("shut down " + AddIn + ": Succeeded", output);
        }

        [Fact]
        public void StartUp_RegistersTheActiveServers_ShutDownUnbindsTheCommands()
        {
            var session = new HostSession();
            var application = session.CreateUIControlledApplication();
            var addIn = new SteelConnection();

            Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, addIn.OnStartup(application));
            // Each pair names the server that OnStartup must have made active for that built-in
            // service.
            foreach (var service in new[] { ("ModifyConnectionParametersServer", ExternalServices.BuiltInExternalServices.ModifyConnectionParametersService),
                ("HoleDefinitionServer", ExternalServices.BuiltInExternalServices.HoleDefinitionService),
                ("ModifyConnectionRangesServer", ExternalServices.BuiltInExternalServices.ModifyConnectionRangesService) })
            {
                ExternalService registered = ExternalServiceRegistry.GetService(service.Item2);
                Assert.Equal(service.Item1, registered.GetServer(registered.GetActiveServerId()).GetName());
            }
            addIn.OnShutdown(application);

            // The command is posted after OnShutdown, so "no such command" shows the add-in
            // unbound it.
            session.UIApplication.PostCommand(RevitCommandId.LookupCommandId("ID_STEEL_CONNECTIONS_AUDIT"));
            Assert.Equal(new[] { "ID_STEEL_CONNECTIONS_AUDIT: no such command" }, session.RunPostedCommands());
        }
    }
}
