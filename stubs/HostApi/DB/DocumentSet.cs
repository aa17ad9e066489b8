// Stand-in for the host's DocumentSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DocumentSet : IEnumerable<Document>
    {
        private readonly List<Document> m_items;
        internal DocumentSet(IEnumerable<Document> items) { m_items = new List<Document>(items); }
        public int Size => m_items.Count;
        public bool IsEmpty => m_items.Count == 0;
        public IEnumerator<Document> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
