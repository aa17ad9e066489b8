using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using Xunit;

namespace DynamoPlayerForRevit.Tests
{
    /// <summary>The player add-in as Host.exe starts it: the player command, idle, quit.</summary>
    public class PlayerJobTests
    {
        private static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The player program's stand-in is built into out/player (three folders above this one).</summary>
        private static string PlayerFolder => Path.GetFullPath(Path.Combine(Folder, "..", "..", "..", "out", "player"));

        private static string RunHost(string samples, string userData, string ini, params string[] lines)
        {
            string host = Path.Combine(Folder, "Host.exe");
            // Under Mono, Host.exe is run through the mono launcher, with its path quoted as the
            // argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\"" : "")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Folder,
            };
            // The add-in looks for the player program under ProgramW6432. Both user-data variables
            // point at userData, so the player's data folder lands under the test root on either
            // platform.
            info.EnvironmentVariables["ProgramW6432"] = PlayerFolder;
            info.EnvironmentVariables["VPHOST_SAMPLES_DIR"] = samples;
            info.EnvironmentVariables["XDG_DATA_HOME"] = userData;
            info.EnvironmentVariables["LOCALAPPDATA"] = userData;
            info.EnvironmentVariables["HOST_INI"] = ini;
            using (Process process = Process.Start(info))
            {
                foreach (string line in lines)
                    process.StandardInput.WriteLine(line);
                // Closing input ends the script. Output is read to the end before waiting, so a
                // full output pipe cannot stall the host.
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                // Waits 60000 ms (one minute) for the host to exit.
                Assert.True(process.WaitForExit(60000), "The host did not end.");
                return output;
            }
        }

        [Fact]
        public void PlayerCommandLaunchesThePlayerAndIdleRunsItsRequests()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The add-in adds this subfolder to the samples root it is given. Here that is
            // root/samples.
            string samples = Path.Combine(root, "samples", @"Revit\DynamoPlayer-6");
            string graph = Path.Combine(samples, "Walls.dyn");
            Directory.CreateDirectory(samples);
            // The samples come as Samples.zip holding Walls.dyn. The add-in must unpack it and
            // then delete the zip.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(samples, "Samples.zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("Walls.dyn").Open()))
            {
                // Tab-separated node records. The first is the selection input, the second the
                // output node.
                writer.WriteLine("6f1c2a8e-0000-4000-8000-000000000001\tDynamo.Nodes.ElementSelection`1[[Autodesk.Revit.DB.Element, RevitAPI]], DynamoApplications\tWalls\tinput");
                writer.WriteLine("6f1c2a8e-0000-4000-8000-000000000002\tDynamo.Graph.Nodes.NodeModel, DynamoCore\tWall count");
            }
            string saved = Path.Combine(root, "saved.txt");

            // "4,5" answers the pick question. The second post comes while the player runs. The
            // save changes the document name the player is told.
            string output = RunHost(Path.Combine(root, "samples"), Path.Combine(root, "data"), Path.Combine(root, "none.ini"),
                "open model.txt", "post ID_PLAYLIST_DYNAMO", "idle", "idle", "4,5", "idle", "post ID_PLAYLIST_DYNAMO", "save " + saved, "quit");

            Assert.Contains("started DynamoPlayerForRevit.DynamoPlayerApplication: Succeeded", output);
            // The port the add-in's server listens on must reappear in the player's arguments.
            string port = Regex.Match(output, @"player server listening on 127\.0\.0\.1:(\d+)").Groups[1].Value;
            Assert.NotEqual("", port);
            Assert.Contains("visual-programming model started without UI", output);
            Assert.Contains("player started: --port=" + port + " | --title=Player | --docname=model.txt | --lang=en-US | --samples=" + samples
                + " | --appMode=DynamoPlayer | --versionNumber=2024 | --user-data-dir=" + Path.Combine(root, "data", "dynamoplayer-6", "2024", "User data", "dplayer"), output);
            Assert.Contains("posted ID_PLAYLIST_DYNAMO: run by the add-in", output);
            Assert.True(File.Exists(graph));
            Assert.False(File.Exists(Path.Combine(samples, "Samples.zip")));
            // Idle: the model restarts in the document's context, the input node asks for a pick, then the graph runs.
            Assert.Contains("visual-programming model restarted without UI", output);
            Assert.Contains("? PickObjects: Select Walls", output);
            Assert.Contains("player got: done 1 select " + graph, output);
            Assert.Contains("player got: done 2 workspace " + graph, output);
            // While the player runs with nothing waiting, the command is not available.
            Assert.Contains("posted ID_PLAYLIST_DYNAMO: not available", output);
            Assert.Contains("player got: docname saved.txt", output);
            Assert.Matches("player process \\d+ ended", output);
        }
    
        [Fact]
        public void HostIniNamesThePlayersSamplesFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string samples = Path.Combine(root, "own samples");
            Directory.CreateDirectory(samples);
            string ini = Path.Combine(root, "host.ini");
            File.WriteAllLines(ini, new[] { "[DynamoPlayer]", "DefaultSamplesPath=" + samples });

            string output = RunHost(Path.Combine(root, "samples"), Path.Combine(root, "data"), ini, "new", "post ID_PLAYLIST_DYNAMO", "quit");

            // A samples path from the ini is passed on as is, with no subfolder added.
            Assert.Contains(" | --samples=" + samples + " | ", output);
            Assert.DoesNotContain("Invalid ini samples path", output);
        }
    }
}
