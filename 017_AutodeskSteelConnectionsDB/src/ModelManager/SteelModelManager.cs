using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB.Utils;
using CadDatabase = Autodesk.AdvanceSteel.CADLink.Database.Database;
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

        /// <summary>
        /// The document's attachments; its drawing becomes the current one, which the steel objects are read from.
        /// </summary>
        public SteelAttDocument GetAttachments(Document doc)
        {
            SteelAttDocument att;
            if (doc == null || !_attachments.TryGetValue(doc, out att))
                return null;
            DocumentManager.GetCurrentDocument().CurrentDatabase = att.Db;
            return att;
        }

        /// <summary>
        /// The first call for a document attaches it to a drawing of its own, which holds the objects of the
        /// document's steel model, each linked to its host element, and asks for another idle pass; the next
        /// one numbers the subelements of the linked objects and reports the attachments ready.
        /// </summary>
        public void Idling(Document doc, ref bool bNeedRaising)
        {
            ApplicationUtilities.Application = doc.Application;
            SteelAttDocument att = GetAttachments(doc);
            if (att == null)
            {
                var model = Autodesk.Revit.DB.Steel.SteelModelManager.GetInstance().GetModel(doc);
                string file = Path.GetTempFileName();
                File.WriteAllLines(file, model.Select(o => o.Value));
                var drawing = CadDatabase.CreateDatabase(false, true);
                drawing.Open(file);
                File.Delete(file);
                _attachments[doc] = new SteelAttDocument(doc, new OpenDatabase(drawing));
                att = GetAttachments(doc);
                foreach (var o in model.Where(o => doc.GetElement(o.Key) != null))
                {
                    FilerObject fo = FilerObject.GetFilerObjectByHandle(o.Value.Split(' ')[1]);
                    att.RevitLink.Link(o.Key, fo.GetUniqueId(), fo.GetObjectId().Handle);
                }
                bNeedRaising = true;
            }
            else if (!att.Ready)
            {
                att.Ready = true;
                att.Subelements.Rebuild(doc, new HashSet<Guid>(att.RevitLink.GetLinkedElementIds().Select(att.RevitLink.GetExtUniqueId)));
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
