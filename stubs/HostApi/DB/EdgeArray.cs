// Stand-in for the host's EdgeArray: the edges of a solid.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class EdgeArray : APIObject, IEnumerable
    {
        private readonly List<Edge> m_edges;

        internal EdgeArray(IEnumerable<Edge> edges) { m_edges = new List<Edge>(edges); }

        public int Size => m_edges.Count;
        public IEnumerator GetEnumerator() => m_edges.GetEnumerator();
    }
}
