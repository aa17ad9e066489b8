using System;
using System.Diagnostics;
using System.IO;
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

        /// <summary>Runs Host.exe (beside the tests) with the script lines on its standard input.</summary>
        private static string RunHost(params string[] lines)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string host = Path.Combine(folder, "Host.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\"" : "")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = folder,
            };
            using (Process process = Process.Start(info))
            {
                foreach (string line in lines)
                    process.StandardInput.WriteLine(line);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void Host_StartsTheAddIn_IdleAttachesTheDocument_AuditCommandRuns_QuitShutsDown()
        {
            string output = RunHost("new", "idle", "idle", "post ID_STEEL_CONNECTIONS_AUDIT", "quit");

            Assert.Contains("started " + AddIn + ": Succeeded", output);
            Assert.Contains("journal: Steel connections: document Project1 attached", output);
            Assert.Contains("journal: Steel connections audit: eOk", output);
            Assert.Contains("posted ID_STEEL_CONNECTIONS_AUDIT: run by the add-in", output);
            Assert.EndsWith("shut down " + AddIn + ": Succeeded", output.TrimEnd());
        }

        [Fact]
        public void StartUp_RegistersTheActiveServers_ShutDownUnbindsTheCommands()
        {
            var session = new HostSession();
            var application = session.CreateUIControlledApplication();
            var addIn = new SteelConnection();

            Assert.Equal(Autodesk.Revit.UI.Result.Succeeded, addIn.OnStartup(application));
            foreach (var service in new[] { ("ModifyConnectionParametersServer", ExternalServices.BuiltInExternalServices.ModifyConnectionParametersService),
                ("HoleDefinitionServer", ExternalServices.BuiltInExternalServices.HoleDefinitionService),
                ("ModifyConnectionRangesServer", ExternalServices.BuiltInExternalServices.ModifyConnectionRangesService) })
            {
                ExternalService registered = ExternalServiceRegistry.GetService(service.Item2);
                Assert.Equal(service.Item1, registered.GetServer(registered.GetActiveServerId()).GetName());
            }
            addIn.OnShutdown(application);

            session.UIApplication.PostCommand(RevitCommandId.LookupCommandId("ID_STEEL_CONNECTIONS_AUDIT"));
            Assert.Equal(new[] { "ID_STEEL_CONNECTIONS_AUDIT: run by the host" }, session.RunPostedCommands());
        }
    }
}
