// Stand-in for the exporter library's direct link: a live link of one document's 3D view to the
// viewer. A sync writes the scene to the link's file; with auto-sync on, the host's idle time
// syncs the changes made since the last sync.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace DatasmithRevitExporter
{
    public class FDirectLink
    {
        private static readonly List<FDirectLink> s_links = new List<FDirectLink>();
        private readonly Document m_document;
        private bool m_changed = true;

        public bool bAutoSync;

        internal FDirectLink(Document document, View3D view)
        {
            m_document = document;
            SyncView = view;
            document.Application.DocumentChanged += OnDocumentChanged;
            s_links.Add(this);
        }

        public View3D SyncView { get; private set; }
        public ElementId SyncViewId => SyncView?.Id;
        internal string ScenePath => Path.Combine(DatasmithRevitApplication.DirectLinkFolder, m_document.Title + ".udatasmith");
        internal int SyncCount { get; private set; }

        public void ChangeSyncView(View3D view)
        {
            SyncView = view;
            m_changed = true;
        }

        internal void Sync()
        {
            DatasmithSceneWriter.Write(m_document, SyncView, ScenePath);
            SyncCount++;
            m_changed = false;
        }

        public static void OnApplicationIdle()
        {
            foreach (FDirectLink link in s_links.ToArray())
                if (link.bAutoSync && link.m_changed)
                    link.Sync();
        }

        private void OnDocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            if (e.GetDocument() == m_document)
                m_changed = true;
        }

        internal void Close()
        {
            m_document.Application.DocumentChanged -= OnDocumentChanged;
            s_links.Remove(this);
        }
    }
}
