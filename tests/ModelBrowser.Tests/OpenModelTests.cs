/*
 * Opens models through Utility.OpenModel inside a started add-in. The cases are a local file by
 * path, a missing file, an audit the user declines, and a cloud model with nobody signed in. Each
 * failing case asserts that no document became active and that exactly one question was put to the
 * user.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ModelBrowser.Tests
{
    public class OpenModelTests
    {
        [Fact]
        public void OpensALocalModelThroughTheHost()
        {
            using (var host = new HostedAddIn())
            {
                string path = HostedAddIn.WriteModel("Office");

                // A local model is identified by its path in Id.
                Utility.OpenModel(host.UIApplication, "open", new RevitFileInfo { Id = path, DisplayName = "Office" });

                Assert.Equal(Path.GetFullPath(path), host.UIApplication.ActiveUIDocument.Document.PathName);
                Assert.Equal("RecentFileChanged", host.Events[0].Single());
                // The event carries the same full path that the document reports.
                Assert.Equal(new object[] { "ActiveModelChanged", "Office", Path.GetFullPath(path), "Level 1" }, host.Events[1]);
            }
        }

        [Fact]
        public void AMissingLocalModelIsReportedAndNothingOpens()
        {
            using (var host = new HostedAddIn())
            {
                // Nothing exists at this path, so the open stops at a message to the user.
                Utility.OpenModel(host.UIApplication, "open", new RevitFileInfo { Id = "/nowhere/Gone.rvt" });

                Assert.Null(host.UIApplication.ActiveUIDocument);
                Assert.Contains("The file could not be found: /nowhere/Gone.rvt", host.Questions.Single());
            }
        }

        [Fact]
        public void AnAuditTheUserDeclinesOpensNothing()
        {
            // The empty initializer is the same as a plain new.
            using (var host = new HostedAddIn { })
            {
                // Every question is now answered "No", and that declines the audit question.
                host.Answer = "No";

                Utility.OpenModel(host.UIApplication, "openAndAudit", new RevitFileInfo { Id = HostedAddIn.WriteModel("Audit") });

                Assert.Null(host.UIApplication.ActiveUIDocument);
                Assert.StartsWith("Audit:", host.Questions.Single());
            }
        }

        [Fact]
        public void ACloudModelNeedsASignedInUser()
        {
            using (var host = new HostedAddIn())
            {
                // A cloud model is named by region, project guid and model guid, with no Id. A
                // fresh host has no signed-in user.
                var cloudModel = new RevitFileInfo { Region = "US", ProjectGuid = Guid.NewGuid().ToString(), ModelGuid = Guid.NewGuid().ToString(), DisplayName = "Cloud" };

                Utility.OpenModel(host.UIApplication, "open", cloudModel);

                Assert.Null(host.UIApplication.ActiveUIDocument);
                Assert.Contains("You must sign in", host.Questions.Single());
            }
        }
    }
}
