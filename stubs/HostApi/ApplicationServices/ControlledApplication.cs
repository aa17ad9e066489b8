// Stand-in for the host's ControlledApplication: the application as an add-in sees it at start-up;
// its events and properties are those of the one Application.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        private readonly Application m_app;

        internal ControlledApplication(Application application) { m_app = application; }

        internal Application Application => m_app;

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized { add => m_app.ApplicationInitialized += value; remove => m_app.ApplicationInitialized -= value; }
        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated { add => m_app.DocumentCreated += value; remove => m_app.DocumentCreated -= value; }
        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened { add => m_app.DocumentOpened += value; remove => m_app.DocumentOpened -= value; }
        public event EventHandler<DocumentClosingEventArgs> DocumentClosing { add => m_app.DocumentClosing += value; remove => m_app.DocumentClosing -= value; }
        public event EventHandler<DocumentClosedEventArgs> DocumentClosed { add => m_app.DocumentClosed += value; remove => m_app.DocumentClosed -= value; }
        public event EventHandler<DocumentSavedEventArgs> DocumentSaved { add => m_app.DocumentSaved += value; remove => m_app.DocumentSaved -= value; }
        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs { add => m_app.DocumentSavedAs += value; remove => m_app.DocumentSavedAs -= value; }
        public event EventHandler<DocumentChangedEventArgs> DocumentChanged { add => m_app.DocumentChanged += value; remove => m_app.DocumentChanged -= value; }

        public event EventHandler<ProjectBrowserDataChangedEventArgs> ProjectBrowserDataChanged { add => m_app.ProjectBrowserDataChanged += value; remove => m_app.ProjectBrowserDataChanged -= value; }


        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral { add => m_app.DocumentSynchronizedWithCentral += value; remove => m_app.DocumentSynchronizedWithCentral -= value; }

        public ProductType Product => m_app.Product;        public AddInId ActiveAddInId { get; internal set; }

        public string VersionNumber => m_app.VersionNumber;
        public string VersionName => m_app.VersionName;
        public string VersionBuild => m_app.VersionBuild;
        public string SubVersionNumber => m_app.SubVersionNumber;
        public LanguageType Language => m_app.Language;

        /// <summary>Usage data for the host's analytics: the stand-in has no analytics service, so it goes to the journal only.</summary>
        public void SendAdpData(AddInId addInId, object data) => m_app.WriteJournalComment("Usage data of add-in " + addInId?.GUID + ": " + data, false);

        public void WriteJournalComment(string comment, bool timeStamp) => m_app.WriteJournalComment(comment, timeStamp);
    }
}
