// Stand-in for the host's CurveLoopIterator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveLoopIterator : IEnumerator<Curve>
    {
        private readonly List<Curve> m_items;
        private int m_index = -1;
        internal CurveLoopIterator(IEnumerable<Curve> items) { m_items = items.ToList(); }
        public Curve Current => m_items[m_index];
        object System.Collections.IEnumerator.Current => Current;
        public bool MoveNext() => ++m_index < m_items.Count;
        public void Reset() => m_index = -1;
        public void Dispose() { }
    }
}
