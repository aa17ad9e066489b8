/*
 * Tests SDA.exe, a separate process that hands out ISharpDeveopIDE instances through .NET remoting
 * over HTTP at a fixed local address. The static constructor registers an HTTP channel in the test
 * process so the remote IDE can call back into EventSink. Each test starts the process, waits for
 * its factory to answer, and drives IDEs through the remote interfaces. It checks that the process
 * exits once its last IDE has closed, and kills the process in finally if it still runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using SDACommon;
using Xunit;

namespace SDA.Tests
{
    /// <summary>Takes the hosted IDE's events; SDA.exe calls it back in this process.</summary>
    public class EventSink : MarshalByRefObject
    {
        /// <summary>
        /// Locked on every access because remoting callbacks arrive on channel threads while the
        /// test reads Events.
        /// </summary>
        readonly List<string> events = new List<string>();

        /// <summary>
        /// Returning null gives the sink an unlimited remoting lease, so callbacks still reach it
        /// after the default lease would have run out.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }
        public void BuildStarted() { Add("BuildStarted"); }
        public void BuildFinished(bool success) { Add("BuildFinished " + success); }
        public void IDEClosed() { Add("IDEClosed"); }
        void Add(string e) { lock (events) events.Add(e); }

        public string[] Events { get { lock (events) return events.ToArray(); } }
    }

    public class SDAServerTests
    {
        static readonly string testDir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string sdaExe = Path.GetFullPath(Path.Combine(testDir, "../../../out/SDA.exe"));

        static SDAServerTests()
        {
            // Mono's remoting HTTP client keeps the connection of every reply; the default of 2 a host would stall.
            System.Net.ServicePointManager.DefaultConnectionLimit = 256;
            // A channel of our own on this machine, so the server can raise events back here.
            IDictionary props = new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" } };
            // Full type filtering lets incoming calls carry delegates and object references, which
            // the event subscriptions made in the tests send across.
            var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            // Registered once per process, since a static constructor runs once. Port 0 lets the
            // system pick a free port.
            ChannelServices.RegisterChannel(new HttpChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider), false);
        }

        /// <summary>Starts SDA.exe; it loads this assembly (MONO_PATH) to take the event sink's delegates.</summary>
        static Process StartSDA()
        {
            // Under Mono the exe runs through the mono launcher with its path quoted; otherwise it
            // starts directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : sdaExe, mono ? "\"" + sdaExe + "\"" : "") { UseShellExecute = false };
            info.EnvironmentVariables["MONO_PATH"] = testDir;
            return Process.Start(info);
        }

        /// <summary>The factory's first IDE, asked for until SDA.exe listens.</summary>
        static ISharpDeveopIDE FirstIDE(out ISharpDeveopIDEFactory factory)
        {
            // GetObject only builds a proxy, and the first real call reaches the server. The loop
            // retries GetSDAHost every 500 ms. After 60 failed tries (about 30 s), the filter
            // stops catching and the next exception is thrown.
            factory = (ISharpDeveopIDEFactory)Activator.GetObject(typeof(ISharpDeveopIDEFactory), "http://127.0.0.1:21372/SharpDevelop");
            for (int tries = 0; ; tries++) {
                try {
                    return factory.GetSDAHost();
                } catch (Exception) when (tries < 60) {
                    Thread.Sleep(500);
                }
            }
        }

        static ProjectInfo NewProjectInfo(string templateName)
        {
            // A fresh temp folder per project, which the test deletes afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "sda-" + Guid.NewGuid().ToString("N"));
            return new ProjectInfo {
                SolutionName = "Macros", SolutionPath = dir,
                ProjectName = "Macros", ProjectPath = Path.Combine(dir, "Macros"),
                ProjectTemplateName = templateName, ProjectTemplateCategoryName = "C#",
                ProjectType = ProjectType.cs, StartupClass = "Macros.Startup", MainFileName = "Startup.cs"
            };
        }

        [Fact]
        public void ClientCreatesProjectAddsMethodBuildsAndCloses()
        {
            Process sda = StartSDA();
            ProjectInfo info = NewProjectInfo("Class Library");
            try {
                ISharpDeveopIDEFactory factory;
                ISharpDeveopIDE ide = FirstIDE(out factory);
                var sink = new EventSink();
                // Subscribing sends the sink's delegates to the server, which calls them back over
                // the channel registered above.
                ide.BuildStarted += sink.BuildStarted;
                ide.BuildFinished += sink.BuildFinished;
                ide.IDEClosed += sink.IDEClosed;

                Assert.True(ide.NewProject(info));
                Assert.True(ide.NewMethod("Hello"));
                // The assertions that follow expect BuildProject to return only after the build is
                // done and both build events have reached the sink.
                ide.BuildProject();

                // NewMethod is expected to write the method into the project's main file,
                // Startup.cs.
                Assert.Contains("public void Hello()", File.ReadAllText(Path.Combine(info.ProjectPath, "Startup.cs")));
                Assert.True(File.Exists(Path.Combine(info.ProjectPath, "bin", "Debug", "Macros.dll")));
                Assert.Equal(new[] { "BuildStarted", "BuildFinished True" }, sink.Events);

                ide.Close(true);
                // Closing the only IDE should end the process within 30 s, with IDEClosed
                // delivered to the sink before that.
                Assert.True(sda.WaitForExit(30000), "SDA.exe still runs after its last IDE closed");
                Assert.Contains("IDEClosed", sink.Events);
            } finally {
                if (!sda.HasExited)
                    sda.Kill();
                if (Directory.Exists(info.SolutionPath))
                    Directory.Delete(info.SolutionPath, true);
            }
        }

        [Fact]
        public void SDARunsUntilItsLastIDECloses()
        {
            Process sda = StartSDA();
            try {
                ISharpDeveopIDEFactory factory;
                ISharpDeveopIDE first = FirstIDE(out factory);
                // A second call to the factory gives a second IDE in the same process.
                ISharpDeveopIDE second = factory.GetSDAHost();

                first.Close(true);
                // With one of two IDEs closed, the process must still be running after 2 s.
                Assert.False(sda.WaitForExit(2000));
                // the second IDE still answers: a template it does not have makes no project
                Assert.False(second.NewProject(NewProjectInfo("No Such Template")));

                second.Close(true);
                Assert.True(sda.WaitForExit(30000));
            } finally {
                if (!sda.HasExited)
                    sda.Kill();
            }
        }
    }
}
