/*
 * Registers the add-in's document observer on a host session, using a dispatcher that records each
 * call, then opens model files and activates views to see what the page is sent. Activating a view
 * of another document sends that document's view tree and status as JSON. A view of the same
 * document sends nothing. Search analytics reach the host journal once the application is set.
 * Parallel test runs are off for the assembly, and the journal read here is static host state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using ProjectBrowser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectBrowser.Tests
{
    /// <summary>
    /// The add-in's start creates its WPF page, which does not load under Mono; the document
    /// observer it registers is registered here the same way, with a dispatcher that records.
    /// </summary>
    public class BrowserEventTests : IDisposable
    {
        private class Recorder : IEventDispatcher
        {
            internal readonly List<object[]> Events = new List<object[]>();
            /// <summary>
            /// Each dispatched argument array is stored in arrival order.
            /// </summary>
            public void DispatchEvent(params object[] parameters) => Events.Add(parameters);
        }

        private readonly HostSession m_session = new HostSession();
        private readonly UIControlledApplication m_uiApp;
        private readonly Recorder m_recorder = new Recorder();
        private readonly DocumentEventObserver m_observer;
        /// <summary>
        /// The folder is created per test instance and deleted with its files in Dispose.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public BrowserEventTests()
        {
            Directory.CreateDirectory(m_folder);
            m_uiApp = m_session.CreateUIControlledApplication();
            m_observer = new DocumentEventObserver(m_recorder);
            // Registered on the UI application so that document and view events reach the
            // recorder. Dispose unregisters before deleting the folder.
            m_observer.RegisterEventHandlers(m_uiApp);
        }

        public void Dispose()
        {
            m_observer.UnRegisterEventHandlers(m_uiApp);
            Directory.Delete(m_folder, true);
        }

        private Document Open(string name)
        {
            string path = Path.Combine(m_folder, name);
            // Each tab-separated line gives kind, id, name, category, parameters and geometry. The
            // file holds a plan view, a 3D view and a wall.
            File.WriteAllLines(path, new[]
            {
                "View\t1\tLevel 1\tViews\tViewType:Integer=1\t",
                "View3D\t2\t{3D}\tViews\tViewType:Integer=4\t",
                "Element\t3\tWall A\tWalls\t\tL 0 0 0 10 0 0",
            });
            return m_session.UIApplication.OpenAndActivateDocument(path).Document;
        }

        private static void Activate(Document document, string viewName) =>
            new UIDocument(document).ActiveView = (View)new FilteredElementCollector(document).OfClass(typeof(View)).ToElements().Single(v => v.Name == viewName);

        [Fact]
        public void SwitchingToAViewOfAnotherDocument_SendsItsTree()
        {
            Document first = Open("first.model");
            Open("second.model");
            Activate(first, "{3D}");

            Assert.Equal(3, m_recorder.Events.Count);   // each open sends its document's tree, and so does the switch
            object[] sent = m_recorder.Events.Last();
            Assert.Equal(EventConstants.dataChanged, sent[0]);
            // The second argument is the tree as a JSON list, and the third is the status as JSON.
            List<TreeItemData> items = JsonConvert.DeserializeObject<List<TreeItemData>>((string)sent[1]);
            Assert.Equal(new[] { "Views", "{3D}", "Level 1" }, items.Select(i => i.TreeItemTitle));
            // The {3D} item's parent data is the id of the Views item, which is how the tree nests
            // views under their category.
            Assert.Equal(items[0].TreeItemId, items[1].ParentOrOtherData);
            TreeStatus status = JsonConvert.DeserializeObject<TreeStatus>((string)sent[2]);
            // The activated {3D} view is the one active item, and the list is shown from its first
            // entry.
            Assert.Equal(new[] { items[1].TreeItemId }, status.ActiveItems);
            Assert.Equal(0, status.FirstVisibleIndex);
            Assert.True((bool)sent[3]);
        }

        [Fact]
        public void AnotherViewOfTheSameDocument_SendsNothing()
        {
            Document document = Open("first.model");
            Activate(document, "{3D}");
            // Clears the events from opening and the first activation, so only the second
            // activation is checked.
            m_recorder.Events.Clear();
            Activate(document, "Level 1");
            Assert.Empty(m_recorder.Events);
        }

        [Fact]
        public void SearchAnalytics_AreSentOnceTheApplicationIsKnown()
        {
            // SetApplication must come first; after it, the keyword is written to the host journal
            // as a waypoint line.
            ProjectBrowserAdpAnalytics.Instance.SetApplication(m_uiApp);
            ProjectBrowserAdpAnalytics.Instance.CollectSearchData("walls");
            Assert.EndsWith("Rvt.ProjectBrowser (waypoint) Rvt.Attr.SearchKeyword=walls", HostUser.Journal.Last());
        }
    }
}
