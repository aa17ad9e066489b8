using System.IO;
using System.Linq;
using Xunit;

namespace Host.Tests
{
    public class HostTests
    {
        private const string Atf = "ATFTranslationServer.ATFTranslationServerRegister";

        [Fact]
        public void Script_StartsTheAddInAndShutsItDown()
        {
            // The idle after quit must not run, so Idling is raised only once.
            string output = HostRun.RunScript("open model.txt", "idle", "quit", "idle");
            Assert.Contains("started " + Atf + ": Succeeded", output);
            Assert.Contains("opened model: 6 elements, active view Level 1", output);
            Assert.Contains("Idling raised", output);
            Assert.Contains("shut down " + Atf + ": Succeeded", output);
            Assert.Equal(output.IndexOf("Idling raised"), output.LastIndexOf("Idling raised"));
        }

        [Fact]
        public void Export_GoesThroughTheRegisteredServer_AndWritesTheFile()
        {
            string file = HostRun.Temp("export.txt");
            string output = HostRun.Run("-nosplash", "open model.txt", "export " + file);
            Assert.Contains("by ATFTranslationServer", output);
            // The fourth line of the export is the wall with id 4.
            Assert.Equal("4\tWall\tWall A\tWalls", File.ReadAllLines(file)[3]);
            Assert.Contains("shut down " + Atf, output);
        }

        [Fact]
        public void Export_ToAMissingFolder_FailsInTheServer()
        {
            string output = HostRun.RunScript("open model.txt", "export " + Path.Combine(HostRun.Temp("none"), "export.txt"));
            Assert.Contains("failed in ATFTranslationServer", output);
        }

        [Fact]
        public void Export_WithoutADocument_IsReported()
        {
            Assert.Contains("export failed: System.InvalidOperationException: No document is open.", HostRun.RunScript("export x.txt"));
        }

        [Fact]
        public void BarsAndConnections_GoThroughTheAddIns()
        {
            // "detail 10" names a non-bar. The second schedule row mixes unlike bars. The second
            // FIX_CUSTOM_NAMES finds nothing left to rename.
            string output = HostRun.RunScript("open bars-and-connections.txt", "detail 21", "detail 10", "schedule 21+22 20+21", "detail 24", "move 24 1 0 0",
                "idle", "idle", "post ID_STEEL_CONNECTIONS_AUDIT", "post ID_STEEL_CONNECTIONS_FIX_CUSTOM_NAMES", "post ID_STEEL_CONNECTIONS_FIX_CUSTOM_NAMES",
                "new", "idle", "idle", "post ID_STEEL_CONNECTIONS_AUDIT", "post ID_NO_SUCH_COMMAND");
            Assert.Contains("of Bent bar A in Level 1: Linear 3.2808399; Linear 1.96850394; Angular 90; Diameter \u2300 0.15748031", output);
            Assert.Contains("detail failed: Autodesk.Revit.Exceptions.ArgumentException: The element 10 is not a bar.", output);
            // Line ends are made \n so the two lines match on any platform.
            Assert.Contains("schedule row 21+22: Succeeded (Bending Detail)\nschedule row 20+21: Aborted", output.Replace("\r", ""));
            Assert.Matches("moved Free-form bar, deleted [0-9]+", output);
            // the model's own steel objects and then the new document's (none) count alike; the template is renamed once
            Assert.Equal(new[] { "audit: eOk", "custom names: eNotOk, 1 updated", "custom names: eOk, 0 updated", "audit: eOk" },
                output.Split('\n').Where(l => l.StartsWith("journal: Steel connections ") && !l.Contains("attached")).Select(l => l.Substring(27).Trim()));
            Assert.Contains("posted ID_NO_SUCH_COMMAND: no such command", output);
        }

        [Fact]
        public void HostQuestion_IsAnsweredFromTheInput_AndTheJournalPrinted()
        {
            // "4" answers the pick question with Wall A.
            string output = HostRun.RunScript("open model.txt", "run PickCommand", "4");
            Assert.Contains("? PickObject: Pick a wall", output);
            Assert.Contains("journal: picked Wall A", output);
            Assert.Contains("ran Host.Tests.PickCommand: Succeeded (Wall A)", output);
        }

        [Fact]
        public void AddInsThatThrow_AreReported_AndTheHostGoesOn()
        {
            string output = HostRun.RunScript("run ThrowingCommand", "new", "addins");
            Assert.Contains("started Host.Tests.ThrowingAddIn: Failed (System.InvalidOperationException: no start today)", output);
            Assert.Contains("started Host.Tests.WpfAddIn: Failed (", output);
            Assert.Contains("loading class Host.Tests.WpfHolder failed: System.TypeLoadException", output);
            Assert.Contains("run failed: System.ArgumentException: bad command", output);
            Assert.Contains("new document Project1", output);
            Assert.Contains(Atf + " (ATFTranslationServer.dll): Succeeded", output);
            // An add-in whose start failed is never shut down. The host keeps loading and running
            // after each failure.
            Assert.DoesNotContain("shut down Host.Tests.ThrowingAddIn", output);
        }
    }
}
