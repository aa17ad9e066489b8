// Stand-in for the host's ParameterSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ParameterSet : IEnumerable<Parameter>
    {
        private readonly List<Parameter> m_items;
        internal ParameterSet(IEnumerable<Parameter> items) { m_items = new List<Parameter>(items); }
        public int Size => m_items.Count;
        public bool IsEmpty => m_items.Count == 0;
        public IEnumerator<Parameter> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
