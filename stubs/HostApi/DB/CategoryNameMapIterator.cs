// Stand-in for the host's CategoryNameMapIterator.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategoryNameMapIterator
    {
        private readonly List<KeyValuePair<string, Category>> m_items;
        private int m_index = -1;
        internal CategoryNameMapIterator(List<KeyValuePair<string, Category>> items) { m_items = items; }
        public bool MoveNext() => ++m_index < m_items.Count;
        public void Reset() => m_index = -1;
        public Category Current => m_items[m_index].Value;
        public string Key => m_items[m_index].Key;
    }
}
