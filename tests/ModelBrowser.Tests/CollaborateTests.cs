/*
 * Drives the collaboration commands of the started add-in against host documents. The tests save a
 * model that has no path yet, check that saving is refused with no model open, and turn an opened
 * model into a workshared central model.
 */
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using ModelBrowser.WorksharingUI.CollaborateInitialDialogs;
using ModelBrowser.WorksharingUI.CollaborateInitialDialogs.Commands;
using Xunit;

namespace ModelBrowser.Tests
{
    public class CollaborateTests
    {
        [Fact]
        public void ANeverSavedModelIsSavedBeforeCollaborationStarts()
        {
            using (var host = new HostedAddIn())
            {
                // The cast selects the overload that takes a string; null yields a new document
                // that has no path.
                Document doc = host.Session.Application.NewProjectDocument((string)null);
                string target = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rvt");
                // This replaces the answer HostedAddIn installed, so questions are not recorded in
                // this test. The save-file question gets the temp path and any other question gets
                // "CommandLink1".
                HostUser.Answer = q => q.Kind == HostQuestionKind.SaveFile ? target : "CommandLink1";
                var save = new SaveLocalFileCommand(host.UIApplication);

                save.Execute(null);

                Assert.Equal(target, doc.PathName);
                // Once the document has a path, the command is no longer offered.
                Assert.False(save.CanExecute(null));
            }
        }

        [Fact]
        public void SavingIsNotOfferedWithNoModelOpen()
        {
            using (var host = new HostedAddIn())
                Assert.False(new SaveLocalFileCommand(host.UIApplication).CanExecute(null));
        }

        [Fact]
        public void CollaborationWithinTheNetworkMakesTheModelWorkshared()
        {
            using (var host = new HostedAddIn())
            {
                Document doc = host.UIApplication.OpenAndActivateDocument(HostedAddIn.WriteModel("Shared")).Document;

                new EnableEnterpriseCollaborationCommand(host.UIApplication).Execute(null);

                Assert.True(doc.IsWorkshared);
                Assert.True(doc.IsCentralModel);
                // The first question put to the user carries the confirmation.
                Assert.Contains("Worksharing is enabled.", host.Questions[0]);
            }
        }
    }
}
