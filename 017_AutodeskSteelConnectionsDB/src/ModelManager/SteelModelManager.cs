using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB.Utils;
using Document = Autodesk.Revit.DB.Document;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// What the model side asks of the user interface (set by the UI add-in at start-up).
    /// </summary>
    public interface IUIProxy
    {
        void DocStatusChanged(EventArgs e);
        void DisplayWarning(string strTitle, string strWarning, string strAdditionalInfo = "");
        bool IsInSketchMode(Document doc);
    }

    /// <summary>
    /// Keeps the steel attachments (the fabrication database and its link to the host elements)
    /// of each open document. A document is attached on its first idle pass; the second pass
    /// finishes what the first one queued.
    /// </summary>
    public class SteelModelManager
    {
        private static readonly SteelModelManager s_instance = new SteelModelManager();
        private readonly Dictionary<Document, SteelAttDocument> _attachments = new Dictionary<Document, SteelAttDocument>();

        public static SteelModelManager Instance { get { return s_instance; } }

        public IUIProxy UIProxy { get; set; }

        public SteelAttDocument GetAttachments(Document doc)
        {
            SteelAttDocument att;
            return doc != null && _attachments.TryGetValue(doc, out att) ? att : null;
        }

        /// <summary>
        /// The first call for a document attaches it and asks for another idle pass; the next one
        /// reports the attachments ready.
        /// </summary>
        public void Idling(Document doc, ref bool bNeedRaising)
        {
            ApplicationUtilities.Application = doc.Application;
            SteelAttDocument att = GetAttachments(doc);
            if (att == null)
            {
                _attachments[doc] = new SteelAttDocument(doc, DocumentManager.GetCurrentDocument().CurrentDatabase);
                bNeedRaising = true;
            }
            else if (!att.Ready)
            {
                att.Ready = true;
                ApplicationUtilities.WriteJournalComment("Steel connections: document " + doc.Title + " attached", false);
            }
        }

        /// <summary>
        /// The steel object that the GUID stands for in the document's fabrication database.
        /// </summary>
        public FilerObject GetASObject(Document doc, Guid uid)
        {
            SteelAttDocument att = GetAttachments(doc);
            string handle = att == null ? null : att.RevitLink.GetExtHandle(uid);
            return string.IsNullOrEmpty(handle) ? null : FilerObject.GetFilerObjectByHandle(handle);
        }

        internal DocumentAccess GetASLowLevelModelAccess(SteelAttDocument att, bool bReadOnly, bool bQuiet)
        {
            return new DocumentAccess(DocumentManager.GetCurrentDocument(), bReadOnly);
        }
    }

    /// <summary>
    /// The steel side of one host document.
    /// </summary>
    public class SteelAttDocument
    {
        internal SteelAttDocument(Document doc, OpenDatabase db)
        {
            RvtDoc = doc;
            Db = db;
            RevitLink = new RvtExtLink(doc, db.getUidDictionary());
            DefProvider = new SteelDefaultsProvider(doc);
        }

        public Document RvtDoc { get; private set; }
        public OpenDatabase Db { get; private set; }
        public RvtExtLink RevitLink { get; private set; }
        public SteelDefaultsProvider DefProvider { get; private set; }
        internal SubelementsInfo Subelements { get; } = new SubelementsInfo();
        internal bool Ready { get; set; }
    }
}
