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
        // A host that is gone a second after it started.
        private static string ShortLivedHost()
        {
            string path = Path.Combine(Path.GetTempPath(), "short-lived-host-" + Guid.NewGuid().ToString("N") + ".sh");
            File.WriteAllText(path, "#!/bin/sh\nsleep 1\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        [Fact]
        public void TheWatchdogRestartsTheHostWhenItHasExited()
        {
            string host = ShortLivedHost();
            BGRevitMgr revitMgr = new BGRevitMgr(new ViewDataMgr(new PrintHarnessList(host, new string[0])));
            List<BGRvtStatus> statuses = new List<BGRvtStatus>();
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
    }
}
