// Stand-in for the host's CategoryNameMap.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CategoryNameMap : IEnumerable<Category>
    {
        private readonly SortedDictionary<string, Category> m_items = new SortedDictionary<string, Category>();
        public int Size => m_items.Count;
        public bool IsEmpty => m_items.Count == 0;
        public bool Contains(string name) => m_items.ContainsKey(name);
        public Category get_Item(string name) => m_items[name];
        public bool Insert(string name, Category category) { if (m_items.ContainsKey(name)) return false; m_items[name] = category; return true; }
        public CategoryNameMapIterator ForwardIterator() => new CategoryNameMapIterator(m_items.ToList());
        public IEnumerator<Category> GetEnumerator() => m_items.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
