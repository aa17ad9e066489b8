using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Microsoft.Win32;
using Xunit;

namespace TwinmotionForRevit.Tests
{
    [Collection(HostWithAddIn.Collection)]
    public class CommandTests
    {
        private readonly HostWithAddIn m_host;
        /// <summary>
        /// xUnit creates the class anew for each test, so Single() sees only the current test's
        /// questions.
        /// </summary>
        private readonly List<string> m_questions = new List<string>();

        public CommandTests(HostWithAddIn host)
        {
            m_host = host;
            // HostUser.Answer is static, so this replaces any answer hook left by an earlier test.
            HostUser.Answer = q => { m_questions.Add(q.Text); return "Close"; };
            m_host.Activate(m_host.Document, "{3D}");
        }

        /// <summary>
        /// The direct link writes its scene to a fixed place under the engine folder, named after
        /// the document.
        /// </summary>
        private string Scene => Path.Combine(m_host.EngineDir, "Saved", "DirectLink", "project.udatasmith");

        /// <summary>
        /// Lists the name attribute of each Actor element directly under the scene's root.
        /// </summary>
        private static IEnumerable<string> ActorNames(string scene) =>
            XDocument.Load(scene).Root.Elements("Actor").Select(a => (string)a.Attribute("name"));

        [Fact]
        public void Synchronize_WritesTheViewsElementsToTheDirectLink()
        {
            Assert.Equal("ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE: run by the add-in", m_host.Post("ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE"));
            // The model's two non-view elements give two actors, and the root records which view
            // was synchronized.
            Assert.Equal(2, ActorNames(Scene).Count());
            Assert.Contains("Wall A", ActorNames(Scene));
            Assert.Equal("{3D}", (string)XDocument.Load(Scene).Root.Attribute("view"));
        }

        [Fact]
        public void AutoSync_SyncsChangesWhenTheHostIsIdle_UntilSwitchedOff()
        {
            m_host.Post("ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_ENABLE");
            // Once auto sync is on, enabling it again is refused as not available.
            Assert.EndsWith("not available", m_host.Post("ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_ENABLE"));
            using (var t = new Transaction(m_host.Document, "Rename"))
            {
                t.Start();
                // Element 5 is the box, and its new name must reach the scene through the idle
                // sync.
                m_host.Document.GetElement(new ElementId(5)).Name = "Crate";
                t.Commit();
            }
            // Raising the idling event is what makes the pending auto sync write the scene.
            m_host.Session.RaiseIdling();
            Assert.Contains("Crate", ActorNames(Scene));

            m_host.Post("ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_DISABLE");
            // Once auto sync is off, disabling it again is refused as well.
            Assert.EndsWith("not available", m_host.Post("ID_TWINMOTION_DIRECT_LINK_AUTOSYNC_DISABLE"));
        }

        [Fact]
        public void ExportToFile_WritesTheSceneBesideTheDocument()
        {
            m_host.Post("ID_TWINMOTION_EXPORT_TO_DATASMITH_FILE");
            // The export writes the scene into the fixture folder, beside project.model.
            Assert.Equal(2, ActorNames(Path.Combine(m_host.Folder, "project.udatasmith")).Count());
        }

        [Theory]
        [InlineData("ID_TWINMOTION_MESSAGES", "Messages")]
        [InlineData("ID_TWINMOTION_SETTINGS", "Settings")]
        [InlineData("ID_TWINMOTION_DIRECT_LINK_CONNECTIONS", "Connections")]
        public void DialogCommands_AskTheUser(string commandId, string title)
        {
            m_host.Post(commandId);
            // Each dialog command asks exactly one question, beginning with its title and a colon.
            Assert.StartsWith(title + ":", m_questions.Single());
        }

        [Fact]
        public void OpenInViewer_WhenNotInstalled_TellsSo()
        {
            m_host.Post("ID_OPEN_IN_TWINMOTION");
            Assert.Contains("Twinmotion is not installed", m_questions.Single());
        }

        [Fact]
        public void OpenInViewer_StartsTheInstalledViewerOnTheSyncedScene()
        {
            // The viewer counts as installed once its registry key names an executable. /bin/true
            // exits at once, so nothing is left running.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(HostWithAddIn.ViewerKey))
                key.SetValue("ExecutablePath", "/bin/true");
            try
            {
                m_host.Post("ID_OPEN_IN_TWINMOTION");
                Assert.Contains("Viewer started on " + Scene, HostUser.Journal);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(HostWithAddIn.ViewerKey, false);
            }
        }

        [Fact]
        public void WithTheGpuOff_TheCommandTellsSoAndDoesNotRun()
        {
            // Without this variable the add-in reports that the graphics hardware is too weak. The
            // fixture's 4096 is restored afterwards for the other tests.
            System.Environment.SetEnvironmentVariable("EXPORTER_GPU_MEMORY_MB", null);
            try
            {
                int journal = HostUser.Journal.Count;
                m_host.Post("ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE");
                Assert.Contains("graphics hardware does not meet", m_questions.Single());
                // Only the journal lines added during this test are checked.
                Assert.DoesNotContain(HostUser.Journal.Skip(journal), c => c.StartsWith("Direct link synchronized"));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("EXPORTER_GPU_MEMORY_MB", "4096");
            }
        }

        [Fact]
        public void InAPlanView_The3DCommandsAreNotAvailable()
        {
            m_host.Activate(m_host.Document, "Level 1");
            // In the plan view the synchronize command is refused.
            Assert.EndsWith("not available", m_host.Post("ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE"));
        }

        [Fact]
        public void DeletingTheSyncedView_MovesTheLinkToAnother3DView_AndClosingEndsIt()
        {
            m_host.Post("ID_TWINMOTION_DIRECT_LINK_SYNCHRONIZE");
            // A second document with the same content: element 1 is its {3D} view, and after that
            // view is deleted the connections dialog names the other 3D view, Section Box.
            Document other = m_host.Open("other.model");
            m_host.Activate(other, "{3D}");
            using (var t = new Transaction(other, "Delete view"))
            {
                t.Start();
                other.Delete(new ElementId(1));
                t.Commit();
            }
            m_host.Post("ID_TWINMOTION_DIRECT_LINK_CONNECTIONS");
            Assert.Contains("View: Section Box", m_questions.Single());

            // Closing that document without saving ends the link, and the connections command then
            // reports in the journal that no connection exists.
            other.Close(false);
            m_host.Post("ID_TWINMOTION_DIRECT_LINK_CONNECTIONS");
            Assert.Contains(HostUser.Journal, c => c.Contains("No Direct link connection established"));
        }

        [Fact]
        public void EngineInstall_WithoutItsShadersFolder_IsNotUsed()
        {
            string shaders = Path.Combine(m_host.EngineDir, "Shaders");
            // Without a Shaders folder the engine install is not used. The folder is recreated
            // because the fixture is shared with later tests.
            Directory.Delete(shaders);
            try
            {
                Assert.Null(DatasmithExporterInitialization.GetRevitEngineDirLocation());
                Assert.Contains(HostUser.Journal, c => c.Contains("the directory '" + shaders + "' was not found"));
            }
            finally
            {
                Directory.CreateDirectory(shaders);
            }
        }
    }
}
