// Stand-in for the host's CategoryNameMapIterator.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CategoryNameMapIterator : APIObject
    {
        private readonly List<Category> m_items;
        private int m_index = -1;
        internal CategoryNameMapIterator(IEnumerable<Category> items) { m_items = items.ToList(); }
        public bool MoveNext() => ++m_index < m_items.Count;
        public object Current => m_index >= 0 && m_index < m_items.Count ? m_items[m_index] : null;
        public void Reset() => m_index = -1;
    }
}
