// Stand-in for the host's CategoryNameMap: categories by name.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategoryNameMap : APIObject
    {
        private readonly SortedDictionary<string, Category> m_map = new SortedDictionary<string, Category>();
        public int Size => m_map.Count;
        public CategoryNameMapIterator ForwardIterator() => new CategoryNameMapIterator(m_map.Values);
    }
}
