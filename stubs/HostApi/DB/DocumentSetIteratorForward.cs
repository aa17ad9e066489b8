// Stand-in for the host's DocumentSetIteratorForward: walks a document set from the first document.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DocumentSetIteratorForward : IDisposable
    {
        private readonly IEnumerator<Document> m_items;
        public DocumentSetIteratorForward(DocumentSet set) { m_items = set.GetEnumerator(); }
        public object Current => m_items.Current;
        public bool MoveNext() => m_items.MoveNext();
        public void Dispose() => m_items.Dispose();
    }
}
