/*
 * Checks that pinning a recent file dispatches exactly one RecentFileChanged event to the page.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ModelBrowser.Tests
{
    public class RecentFilesTests
    {
        [Fact]
        public void PinningAFileTellsThePage()
        {
            using (var host = new HostedAddIn())
            {
                string path = Path.GetFullPath(HostedAddIn.WriteModel("Pinned"));
                host.UIApplication.OpenAndActivateDocument(path);
                // Clears the events from opening, so only the event raised by the pin remains.
                host.Events.Clear();

                RecentFilesUtil.TogglePin(path);

                Assert.Equal("RecentFileChanged", host.Events.Single().Single());
            }
        }
    }
}
