// Stand-in for the host's DocumentSetIteratorForward.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DocumentSetIteratorForward : System.IDisposable
    {
        private readonly List<Document> m_items;
        private int m_index = -1;
        public DocumentSetIteratorForward(DocumentSet set) { m_items = set.ToList(); }
        public bool MoveNext() => ++m_index < m_items.Count;
        public void Reset() => m_index = -1;
        public object Current => m_items[m_index];
        public void Dispose() { }
    }
}
