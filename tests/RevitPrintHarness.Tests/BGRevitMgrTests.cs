using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Revit.PrintHarness;
using Xunit;

namespace RevitPrintHarness.Tests
{
    public class BGRevitMgrTests
    {
        // A host that is gone the given number of seconds after it started.
        private static string HostLiving(int seconds)
        {
            string path = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".sh");
            // exec makes sleep take over the shell's process, so the started process itself exits
            // after the given seconds.
            File.WriteAllText(path, "#!/bin/sh\nexec sleep " + seconds + "\n");
            // The script must be executable to be started as a program; waiting ensures the bit is
            // set before it is returned.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        [Fact]
        public void TheWatchdogRestartsTheHostWhenItHasExited()
        {
            // One second of life lets the host be gone well before the first crash check.
            string host = HostLiving(1);
            BGRevitMgr revitMgr = new BGRevitMgr(new ViewDataMgr(new PrintHarnessList(host, new string[0])));
            List<BGRvtStatus> statuses = new List<BGRvtStatus>();
            // Set from the status handler, which may run on another thread; that is also why
            // statuses is locked.
            ManualResetEvent restarted = new ManualResetEvent(false);
            revitMgr.OnBGRvtStatusChanged += status =>
            {
                lock (statuses)
                {
                    statuses.Add(status);
                }
                if (status == BGRvtStatus.Restarting)
                {
                    restarted.Set();
                }
                return status == BGRvtStatus.Crashed;
            };
            try
            {
                revitMgr.Start();
                // Kept so that a new process id after the restart proves the host was started
                // again.
                int firstId = revitMgr.RevitProcess.Id;

                // The crash check runs every 10 seconds.
                Assert.True(restarted.WaitOne(30000));
                Assert.NotEqual(firstId, revitMgr.RevitProcess.Id);
                lock (statuses)
                {
                    Assert.Equal(new[] { BGRvtStatus.Starting, BGRvtStatus.Crashed, BGRvtStatus.Restarting }, statuses.ToArray());
                }
            }
            finally
            {
                revitMgr.KillRevitApplication();
                File.Delete(host);
            }
        }

        [Fact]
        public void AFatalErrorOfTheCoreStopsPostingTheCommand()
        {
            // Sixty seconds keeps the host alive through the test, so only the fatal error can
            // stop the posting.
            string host = HostLiving(60);
            BGRevitMgr revitMgr = new BGRevitMgr(new ViewDataMgr(new PrintHarnessList(host, new string[0])));
            revitMgr.OnBGRvtStatusChanged += status => status == BGRvtStatus.Crashed;
            try
            {
                revitMgr.Start();
                revitMgr.InformFatalError();

                // The command is posted every 2 seconds; the thread posting it ends with the next pass.
                Thread startCoreThread = (Thread)typeof(BGRevitMgr).GetField("m_startCoreThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(revitMgr);
                // Five seconds covers one 2-second posting pass with room to spare.
                Assert.True(startCoreThread.Join(5000));
            }
            finally
            {
                revitMgr.KillRevitApplication();
                File.Delete(host);
            }
        }

        [Fact]
        public void AHostKilledOnPurposeIsNotRestarted()
        {
            string host = HostLiving(60);
            BGRevitMgr revitMgr = new BGRevitMgr(new ViewDataMgr(new PrintHarnessList(host, new string[0])));
            List<BGRvtStatus> statuses = new List<BGRvtStatus>();
            revitMgr.OnBGRvtStatusChanged += status =>
            {
                lock (statuses)
                {
                    statuses.Add(status);
                }
                return status == BGRvtStatus.Crashed;
            };
            try
            {
                revitMgr.Start();
                revitMgr.KillRevitApplication();

                // Past the first crash check.
                Thread.Sleep(12000);
                // Twelve seconds is past the 10-second check, so a restart would have added
                // Crashed and Restarting here.
                lock (statuses)
                {
                    Assert.Equal(new[] { BGRvtStatus.Starting, BGRvtStatus.Closed }, statuses.ToArray());
                }
            }
            finally
            {
                revitMgr.KillRevitApplication();
                File.Delete(host);
            }
        }
    }
}
