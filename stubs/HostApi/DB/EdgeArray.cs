// Stand-in for the host's EdgeArray.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class EdgeArray : List<Edge>
    {
        internal EdgeArray(IEnumerable<Edge> edges) : base(edges) { }
        public int Size => Count;
        public bool IsEmpty => Count == 0;
        public Edge get_Item(int index) => this[index];
    }
}
