/*
 * Runs Host.exe under mono as a child process, feeds it a session of commands on standard input,
 * and checks what it prints. It uses the HostWithAddIn fixture for the model's folder and the
 * engine folder, and its collection keeps it from running alongside the other host tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TwinmotionForRevit.Tests
{
    /// <summary>Host.exe (built beside the tests, with the add-in) started on a typed session.</summary>
    [Collection(HostWithAddIn.Collection)]
    public class HostExeTests
    {
        private readonly HostWithAddIn m_host;

        public HostExeTests(HostWithAddIn host) { m_host = host; }

        private static string RunHost(params string[] lines)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Host.exe") + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = folder,
            };
            using (Process process = Process.Start(info))
            {
                foreach (string line in lines)
                    process.StandardInput.WriteLine(line);
                // Closing standard input ends the session after its last line. Output is read to
                // the end before waiting, so a full output pipe cannot stall the child.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                // Waits at most 60 s for the host to exit after its output has ended.
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void Session_StartsTheAddIn_SynchronizesThe3DView_AndShutsDown()
        {
            // Opens the fixture's model, activates {3D}, synchronizes, closes the document, and
            // quits, which shuts the add-in down.
            string output = RunHost("open " + Path.Combine(m_host.Folder, "project.model"), "view {3D}",
                "post ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE", "close", "quit");
            Assert.Contains("started TwinmotionForRevit.TwinmotionApplication: Succeeded", output);
            Assert.Contains("Direct link synchronized to " + Path.Combine(m_host.EngineDir, "Saved", "DirectLink", "project.udatasmith"), output);
            Assert.Contains("posted ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE: run by the add-in", output);
            Assert.Contains("shut down TwinmotionForRevit.TwinmotionApplication: Succeeded", output);
        }
    }
}
