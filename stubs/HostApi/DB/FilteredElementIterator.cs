// Stand-in for the host's FilteredElementIterator.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementIterator : IEnumerator<Element>
    {
        private readonly List<Element> m_items;
        private int m_index = -1;
        internal FilteredElementIterator(IEnumerable<Element> items) { m_items = items.ToList(); }
        public Element Current => m_items[m_index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++m_index < m_items.Count;
        public void Reset() => m_index = -1;
        public void Dispose() { }
    }
}
