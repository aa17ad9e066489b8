/*
 * Starts CoordinationModelUIApplication the way the host does and drives its data manager server
 * through host calls. The constructor makes a temp folder, starts the add-in, creates a document
 * and expects exactly one active server. Dispose clears the scripted answer, shuts the add-in down
 * and deletes the folder. AddLink writes a file, answers the open-file prompt with its path and
 * clicks add link. Row and Run then work on the single row this produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.CoordinationModelUI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutodeskCoordinationModelUI.Tests
{
    /// <summary>The add-in started as the host starts it; the host's link manager drives its provider.</summary>
    public class LinkManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own session, folder
        /// and document.
        /// </summary>
        private readonly HostSession m_session = new HostSession();
        private readonly UIControlledApplication m_uiApp;
        private readonly CoordinationModelUIApplication m_app = new CoordinationModelUIApplication();
        /// <summary>
        /// A random folder name keeps files from different tests apart.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Document m_doc;
        private readonly IExternalDataManagerServer m_server;

        public LinkManagerTests()
        {
            Directory.CreateDirectory(m_folder);
            m_uiApp = m_session.CreateUIControlledApplication();
            Assert.Equal(Result.Succeeded, m_app.OnStartup(m_uiApp));
            m_doc = m_session.Application.NewProjectDocument((string)null);
            // Single throws unless the add-in registered exactly one active server.
            m_server = ExternalDataManagerHost.GetActiveServers().Single();
        }

        public void Dispose()
        {
            // The answer is cleared first so a prompt during shutdown is not answered with a path
            // left over from AddLink.
            HostUser.Answer = null;
            m_app.OnShutdown(m_uiApp);
            Directory.Delete(m_folder, true);
        }

        private string AddLink(string name)
        {
            string path = Path.Combine(m_folder, name);
            // The text is 18 ASCII characters and is written as 18 bytes, which is the "18 B" the
            // size column shows.
            File.WriteAllText(path, "coordination model");
            // Only open-file questions get the path; any other question gets null.
            HostUser.Answer = q => q.Kind == HostQuestionKind.OpenFile ? path : null;
            ExternalDataTypeManager.OnAddLink_Click(m_doc, Autodesk.CoordinationModelDB.BIM360ExternalDataTypeServer.Id, true);
            return path;
        }

        /// <summary>
        /// Single throws unless the server reports exactly one row for the document.
        /// </summary>
        private Entity Row() => m_server.GetData(m_doc).Single();

        /// <summary>
        /// Commands run on the single current row, fetched again on each call.
        /// </summary>
        private void Run(string command) => ExternalDataManagerHost.RunCommand(m_server, m_doc, command, new List<Entity> { Row() });

        [Fact]
        public void Startup_RegistersTheProviderWithItsEightCommands()
        {
            Assert.Equal("Coordination Models", m_server.GetTitle());
            IList<ExternalDataManagerCommand> commands = m_server.GetCommands();
            // Names come in order, and at index 2 By Shared Coordinates is nested under Place
            // Instance.
            Assert.Equal(new[] { "Place Instance", "Origin to Internal Origin", "By Shared Coordinates", "Reload", "Reload From", "Remove", "Unload", "Change Path Type" },
                commands.Select(c => c.Name));
            Assert.Equal("Place Instance", commands[2].Parent);
        }

        [Fact]
        public void AddedLink_IsOneLoadedRowWithItsInstance()
        {
            AddLink("site.nwd");
            Entity row = Row();
            Assert.Equal("site.nwd", row.Get<string>("name"));
            Assert.Equal("Loaded", row.Get<string>("status"));
            Assert.Equal("1", row.Get<string>("count"));
            // Size is taken from the 18-byte file written by AddLink.
            Assert.Equal("18 B", row.Get<string>("size"));
            // the unsaved document has no folder to make the path relative to
            Assert.Equal(new[] { true, true, true, true, true, true, true, false }, row.Get<IList<bool>>("commandEnable"));
        }

        [Fact]
        public void PlaceCommand_AddsAnInstance()
        {
            AddLink("site.nwd");
            // The link already has one instance from AddLink, so placing another makes the count
            // 2.
            Run("Origin to Internal Origin");
            Assert.Equal("2", Row().Get<string>("count"));
        }

        [Fact]
        public void Unload_TurnsOffPlacingAndUnloading_ReloadLoadsAgain()
        {
            AddLink("site.nwd");
            Run("Unload");
            Entity row = Row();
            Assert.Equal("Unloaded", row.Get<string>("status"));
            // Once unloaded, the three placing commands and Unload are off, Reload, Reload From
            // and Remove stay on, and Change Path Type is still off.
            Assert.Equal(new[] { false, false, false, true, true, true, false, false }, row.Get<IList<bool>>("commandEnable"));
            Run("Reload");
            Assert.Equal("Loaded", Row().Get<string>("status"));
        }

        [Fact]
        public void Reload_OfAMissingFile_IsABrokenReference()
        {
            // The file is deleted after the link is added, so the reload finds nothing at the
            // saved path.
            File.Delete(AddLink("site.nwd"));
            Run("Reload");
            Assert.Equal("BrokenReference", Row().Get<string>("status"));
        }

        [Fact]
        public void Remove_DropsTheLinkAndItsInstances()
        {
            AddLink("site.nwd");
            Run("Remove");
            Assert.Empty(m_server.GetData(m_doc));
            // Remove drops both the row and every ExternalDataTypeInstance element.
            Assert.Empty(new FilteredElementCollector(m_doc).OfClass(typeof(ExternalDataTypeInstance)).ToElements());
        }

        [Fact]
        public void ChangePathType_MakesTheSavedPathRelativeToTheDocument_AndTheCellBackAbsolute()
        {
            string path = AddLink("site.nwd");
            // Saving gives the document a folder, and the linked file sits in that folder, so its
            // relative path is just "site.nwd".
            m_doc.SaveAs(Path.Combine(m_folder, "project.model"));
            Run("Change Path Type");
            Entity row = Row();
            Assert.Equal("Relative", row.Get<string>("pathType"));
            Assert.Equal("site.nwd", row.Get<string>("savedPath"));

            // Setting the pathType cell back to Absolute rewrites savedPath to the full path
            // AddLink returned.
            ExternalDataManagerHost.ChangeCell(m_server, m_doc, row.Get<string>("data_id"), "pathType", "Absolute");
            Assert.Equal(path, Row().Get<string>("savedPath"));
        }
    }
}
