// Stand-in for the host's database-level Application: its open documents, the document events,
// the version it reports and the journal the add-ins write to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application : IDisposable
    {
        private readonly List<Document> m_documents = new List<Document>();

        internal Application() { }

        /// <summary>The UI application over this application, once there is one.</summary>
        internal Autodesk.Revit.UI.UIApplication UI { get; set; }

        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized;
        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;
        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;
        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;
        public event EventHandler<DocumentClosedEventArgs> DocumentClosed;
        public event EventHandler<DocumentSavedEventArgs> DocumentSaved;
        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs;
        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;
        public event EventHandler<ProjectBrowserDataChangedEventArgs> ProjectBrowserDataChanged;
        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral;

        /// <summary>
        /// Always Unknown in this stub, whereas the host reports the edition that is actually
        /// running.
        /// </summary>
        public ProductType Product => ProductType.Unknown;

        /// <summary>
        /// These version strings are fixed in this stub, whatever build runs; the host reports its
        /// own version and build.
        /// </summary>
        public string VersionNumber => "2024";
        public string VersionName => "2024";
        public string VersionBuild => "24.3.5";
        public string SubVersionNumber => "2024.3";
        /// <summary>The host UI language; the host program (or a test) sets it.</summary>
        public LanguageType Language { get; set; } = LanguageType.English_USA;
        public string Username => Environment.UserName;
        public bool IsValidObject => true;
        /// <summary>The shortest curve the host makes, in feet.</summary>
        public double ShortCurveTolerance => 1.0 / 256;
        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
        public DocumentSet Documents => new DocumentSet(m_documents);

        /// <summary>Whether a debug mode of the host is on; the stand-in host runs with none.</summary>
        public static bool IsDebugModeSet(string name) => false;

        /// <summary>The stand-in host has no subscription: not on subscription, and not a preview release.</summary>
        public static bool IsOnSubscription() => false;

        public Document NewProjectDocument(string templateFileName)
        {
            if (!string.IsNullOrEmpty(templateFileName) && !File.Exists(templateFileName))
                throw new Exceptions.FileNotFoundException("The template file does not exist: " + templateFileName);
            Document doc = string.IsNullOrEmpty(templateFileName) ? new Document(this, "") : Document.Read(this, templateFileName);
            doc.ClearPath();
            if (doc.ActiveView == null)
                doc.ActiveView = doc.AddWithoutTransaction(View.New("Level 1", ViewType.FloorPlan));
            m_documents.Add(doc);
            DocumentCreated?.Invoke(this, new DocumentCreatedEventArgs(new EventArgsProxy { Document = doc }));
            return doc;
        }

        /// <summary>
        /// The unit system is ignored, so this acts as a call with no template; the host uses it to
        /// set the new document's units.
        /// </summary>
        public Document NewProjectDocument(UnitSystem unitSystem) => NewProjectDocument((string)null);

        public Document OpenDocumentFile(string modelPath)
        {
            if (!File.Exists(modelPath))
                throw new Exceptions.FileNotFoundException("The model file does not exist: " + modelPath);
            Document doc = Document.Read(this, Path.GetFullPath(modelPath));
            Autodesk.Revit.UI.RecentFileProvider.Add(doc.PathName);
            m_documents.Add(doc);
            DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(new EventArgsProxy { Document = doc }));
            return doc;
        }

        public void WriteJournalComment(string comment, bool timeStamp) =>
            HostUser.WriteJournal(timeStamp ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + comment : comment);

        /// <summary>Each add-in's handler runs on its own: one that throws is journaled and the others still run.</summary>
        internal void RaiseApplicationInitialized()
        {
            var args = new ApplicationInitializedEventArgs(new EventArgsProxy());
            foreach (EventHandler<ApplicationInitializedEventArgs> handler in ApplicationInitialized?.GetInvocationList() ?? new Delegate[0])
                try { handler(this, args); }
                catch (Exception e) { Autodesk.Revit.HostStandIn.HostUser.WriteJournal("ApplicationInitialized handler " + handler.Method.DeclaringType + "." + handler.Method.Name + " failed: " + e.GetType().FullName + ": " + e.Message); }
        }

        internal void RaiseDocumentSaved(Document doc) =>
            DocumentSaved?.Invoke(this, new DocumentSavedEventArgs(new EventArgsProxy { Document = doc }));

        internal void RaiseDocumentSavedAs(Document doc, string originalPath) =>
            DocumentSavedAs?.Invoke(this, new DocumentSavedAsEventArgs(new EventArgsProxy { Document = doc }) { OriginalPath = originalPath });

        internal void RaiseDocumentChanged(Document doc, DocumentState state, IList<string> names) =>
            DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(new EventArgsProxy { Document = doc }, state.Added, state.Modified, state.Deleted, names));

        /// <summary>Raises DocumentClosing; false when a handler cancelled the close.</summary>
        internal bool RaiseDocumentClosing(Document doc)
        {
            var data = new EventArgsProxy { Document = doc, Cancellable = true };
            DocumentClosing?.Invoke(this, new DocumentClosingEventArgs(data));
            return !data.Cancelled;
        }

        internal void RemoveDocument(Document doc)
        {
            int id = doc.GetHashCode();
            m_documents.Remove(doc);
            DocumentClosed?.Invoke(this, new DocumentClosedEventArgs(new EventArgsProxy()) { DocumentId = id });
        }

        public void Dispose() { }
    }
}
