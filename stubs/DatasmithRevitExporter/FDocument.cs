// Stand-in for the exporter library's document record: per host document, its direct link; one
// document is the active one.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace DatasmithRevitExporter
{
    public class FDocument
    {
        private static readonly Dictionary<Document, FDocument> s_documents = new Dictionary<Document, FDocument>();

        private FDocument(Document document) { RevitDoc = document; }

        public static FDocument ActiveDocument { get; private set; }
        public Document RevitDoc { get; }
        public FDirectLink ActiveDirectLinkInstance { get; private set; }

        public static void SetActiveDocument(Document document)
        {
            if (!s_documents.TryGetValue(document, out FDocument record))
                s_documents[document] = record = new FDocument(document);
            ActiveDocument = record;
        }

        /// <summary>Closes the document's direct link and forgets the document.</summary>
        public static void Destroy(Document document)
        {
            if (!s_documents.TryGetValue(document, out FDocument record))
                return;
            record.ActiveDirectLinkInstance?.Close();
            s_documents.Remove(document);
            if (ActiveDocument == record)
                ActiveDocument = null;
        }

        internal static void DestroyAll()
        {
            foreach (Document document in s_documents.Keys.ToList())
                Destroy(document);
        }

        public void SetActiveDirectLinkInstance(View3D view)
        {
            ActiveDirectLinkInstance?.Close();
            ActiveDirectLinkInstance = new FDirectLink(RevitDoc, view);
        }
    }
}
