// Stand-in for the host's CategorySet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> m_items = new List<Category>();
        public int Size => m_items.Count;
        public bool IsEmpty => m_items.Count == 0;
        public bool Insert(Category category) { if (m_items.Contains(category)) return false; m_items.Add(category); return true; }
        public bool Contains(Category category) => m_items.Contains(category);
        public IEnumerator<Category> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
