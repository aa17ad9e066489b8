// Stand-in for the host's ElementSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> m_items = new List<Element>();
        public int Size => m_items.Count;
        public bool IsEmpty => m_items.Count == 0;
        public bool Insert(Element element) { if (m_items.Contains(element)) return false; m_items.Add(element); return true; }
        public bool Contains(Element element) => m_items.Contains(element);
        public void Clear() => m_items.Clear();
        public IEnumerator<Element> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
