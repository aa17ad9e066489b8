/*
 * Checks the add-in's start inside the host: that it succeeds, and that its command bindings
 * refuse when no model is open. It also checks that collaboration stays refused with a model open,
 * and which events the page receives when a model opens and a view activates.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace ModelBrowser.Tests
{
    public class ModelBrowserApplicationTests
    {
        [Fact]
        public void StartsAndBindsItsFourCommands()
        {
            using (var host = new HostedAddIn())
            {
                Assert.Equal(Result.Succeeded, host.StartResult);

                // Bound commands ask the add-in first; with no model open it refuses each of them.
                foreach (string command in new[] { "ID_REVIT_FILE_SAVE_AS_CLOUD_MODEL", "ID_COLLABORATE", "ID_COLLABORATE_360", "ID_FILE_OPEN_CLOUD_MODEL" })
                    Assert.Equal(command + ": not available", host.Post(command).Single());
            }
        }

        [Fact]
        public void CollaborationIsRefusedWhileTheRibbonSwitchIsOff()
        {
            using (var host = new HostedAddIn())
            {
                // A model is open, so the refusals below cannot come from a missing document.
                host.UIApplication.OpenAndActivateDocument(HostedAddIn.WriteModel("Tower"));

                Assert.Equal("ID_COLLABORATE: not available", host.Post("ID_COLLABORATE").Single());
                Assert.Equal("ID_COLLABORATE_360: not available", host.Post("ID_COLLABORATE_360").Single());
            }
        }

        [Fact]
        public void OpeningAModelAndActivatingAViewReachThePage()
        {
            using (var host = new HostedAddIn())
            {
                Document doc = host.UIApplication.OpenAndActivateDocument(HostedAddIn.WriteModel("Hall")).Document;
                // WriteModel writes exactly one view, so Single finds it.
                View view = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().Single();
                host.UIApplication.ActiveUIDocument.ActiveView = view;

                // Events arrive in order. First comes RecentFileChanged with no arguments, then
                // ActiveModelChanged with the model name, its path and the name of the active
                // view.
                Assert.Equal("RecentFileChanged", host.Events[0].Single());
                Assert.Equal(new object[] { "ActiveModelChanged", "Hall", doc.PathName, "Level 1" }, host.Events[1]);
            }
        }
    }
}
