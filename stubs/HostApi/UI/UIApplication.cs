// Stand-in for the host's UIApplication: the application with its user interface: the active
// document, the UI events, the ribbon, and host commands posted through command bindings.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.UI.Events;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication : IDisposable
    {
        private readonly Dictionary<string, AddInCommandBinding> m_bindings = new Dictionary<string, AddInCommandBinding>();
        private readonly Queue<RevitCommandId> m_posted = new Queue<RevitCommandId>();
        private readonly List<string> m_tabs = new List<string>();
        private readonly Dictionary<string, List<RibbonPanel>> m_panels = new Dictionary<string, List<RibbonPanel>>();
        private Document m_active;

        public UIApplication(Application application)
        {
            Application = application ?? throw new Exceptions.ArgumentNullException("application", "application");
            if (application.UI == null) application.UI = this;
            Session = this;
            application.DocumentCreated += (s, e) => m_active = e.Document;
            application.DocumentOpened += (s, e) => m_active = e.Document;
            application.DocumentClosed += (s, e) => m_active = application.Documents.LastOrDefault();
        }

        public Application Application { get; }
        public UIDocument ActiveUIDocument => m_active == null ? null : new UIDocument(m_active, this);
        /// <summary>
        /// Always zero in this stub, unlike Revit, which gives the handle of its main window.
        /// </summary>
        public IntPtr MainWindowHandle => IntPtr.Zero;
        public bool IsValidObject => true;

        public event EventHandler<IdlingEventArgs> Idling;
        public event EventHandler<ViewActivatingEventArgs> ViewActivating;
        public event EventHandler<ViewActivatedEventArgs> ViewActivated;
        public event EventHandler<ApplicationClosingEventArgs> ApplicationClosing;
        public event EventHandler<DockableFrameFocusChangedEventArgs> DockableFrameFocusChanged;
        public event EventHandler<ThemeChangedEventArgs> ThemeChanged;
        public event EventHandler<UserInterfaceOptionsChangedEventArgs> UserInterfaceOptionsChanged;
        public event EventHandler<RecentPinStatusChangedEventArgs> RecentPinStatusChanged;
        public event EventHandler<ProjectVisibilityOptionsChangedEventArgs> ProjectVisibilityOptionsChanged;

        /// <summary>The stand-in host edits models; it is never a read-only viewer.</summary>
        public bool IsViewerModeActive => false;

        private readonly Dictionary<DockablePaneId, DockablePaneProviderData> m_panes = new Dictionary<DockablePaneId, DockablePaneProviderData>();

        /// <summary>Registers a dockable pane: the provider sets up its data once, as the host does.</summary>
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            if (m_panes.ContainsKey(id))
                throw new Exceptions.ArgumentException("The pane " + title + " is already registered.", "id");
            var data = new DockablePaneProviderData();
            provider.SetupDockablePane(data);
            m_panes[id] = data;
        }

        /// <summary>Opens the document and activates its start view, the view before it (if any) being the previous one.</summary>
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            View previous = m_active?.ActiveView;
            Document doc = Application.OpenDocumentFile(fileName);
            m_active = doc;
            if (doc.ActiveView != null)
                ActivateView(doc, doc.ActiveView, previous);
            return ActiveUIDocument;
        }

        public AddInCommandBinding CreateAddInCommandBinding(RevitCommandId revitCommandId)
        {
            if (revitCommandId == null)
                throw new Exceptions.ArgumentNullException("revitCommandId", "revitCommandId");
            if (m_bindings.ContainsKey(revitCommandId.Name))
                throw new Exceptions.InvalidOperationException("The command " + revitCommandId.Name + " is already bound.");
            return m_bindings[revitCommandId.Name] = new AddInCommandBinding(revitCommandId);
        }

        public void RemoveAddInCommandBinding(RevitCommandId revitCommandId) => m_bindings.Remove(revitCommandId.Name);

        public bool CanPostCommand(RevitCommandId commandId) => commandId != null && m_posted.Count == 0;

        /// <summary>Posts a host command; it runs when the current command has ended (RunPostedCommands).</summary>
        public void PostCommand(RevitCommandId commandId)
        {
            if (!CanPostCommand(commandId))
                throw new Exceptions.InvalidOperationException("A command is already posted.");
            m_posted.Enqueue(commandId);
        }

        internal IList<string> RunPostedCommands()
        {
            var done = new List<string>();
            while (m_posted.Count > 0)
            {
                RevitCommandId id = m_posted.Dequeue();
                if (!m_bindings.TryGetValue(id.Name, out AddInCommandBinding binding))
                {
                    done.Add(id.Name + ": no such command");
                    continue;
                }
                done.Add(id.Name + ": " + binding.Run(this, m_active));
            }
            return done;
        }

        internal void RaiseIdling()
        {
            ExternalEvent.RunPending(this);
            var args = new IdlingEventArgs(new IdlingEventArgsProxy { Document = m_active });
            // Each add-in's handler runs on its own: one that throws is journaled and the others still run.
            foreach (EventHandler<IdlingEventArgs> handler in Idling?.GetInvocationList() ?? new Delegate[0])
                try { handler(this, args); }
                catch (Exception e) { Autodesk.Revit.HostStandIn.HostUser.WriteJournal("Idling handler " + handler.Method.DeclaringType + "." + handler.Method.Name + " failed: " + e.GetType().FullName + ": " + e.Message); }
        }

        /// <summary>Raises ApplicationClosing; false when a handler cancelled it.</summary>
        internal bool RaiseApplicationClosing()
        {
            var data = new EventArgsProxy { Cancellable = true };
            ApplicationClosing?.Invoke(this, new ApplicationClosingEventArgs(data));
            return !data.Cancelled;
        }

        /// <summary>Activates a view of a document: ViewActivating (which may cancel), then ViewActivated.</summary>
        internal bool ActivateView(Document document, View view) => ActivateView(document, view, m_active?.ActiveView);

        private bool ActivateView(Document document, View view, View previous)
        {
            var activating = new ViewActivatingEventArgsProxy { Document = document, Cancellable = true, CurrentActiveView = previous, NewActiveView = view };
            ViewActivating?.Invoke(this, new ViewActivatingEventArgs(activating));
            if (activating.Cancelled)
                return false;
            document.ActiveView = view;
            m_active = document;
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(new ViewActivatedEventArgsProxy { Document = document, PreviousActiveView = previous, CurrentActiveView = view }));
            return true;
        }

        public void CreateRibbonTab(string tabName)
        {
            APIUtils.verifyNameValid(tabName, "tabName");
            if (m_tabs.Contains(tabName))
                throw new Exceptions.ArgumentException("The tab " + tabName + " already exists.", "tabName");
            m_tabs.Add(tabName);
        }

        public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel("Add-Ins", panelName);

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (tabName != "Add-Ins" && !m_tabs.Contains(tabName))
                throw new Exceptions.ArgumentException("The tab " + tabName + " does not exist.", "tabName");
            APIUtils.verifyNameValid(panelName, "panelName");
            if (!m_panels.TryGetValue(tabName, out var panels))
                m_panels[tabName] = panels = new List<RibbonPanel>();
            if (panels.Any(p => p.Name == panelName))
                throw new Exceptions.ArgumentException("The panel " + panelName + " already exists.", "panelName");
            var source = new Autodesk.Windows.RibbonPanelSource { Name = panelName, Title = panelName, Id = RibbonItem.generateId(tabName, panelName) };
            var panel = new RibbonPanel(new Autodesk.Windows.RibbonPanel { Source = source }, source.Id);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels() => GetRibbonPanels("Add-Ins");

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            m_panels.TryGetValue(tabName, out var panels) ? panels.ToList() : new List<RibbonPanel>();

        public void Dispose() { }
    }
}
