// Stand-in for the host's IntersectionResultArray.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class IntersectionResultArray : APIObject
    {
        private readonly List<IntersectionResult> m_items = new List<IntersectionResult>();
        public int Size => m_items.Count;
        public IntersectionResult get_Item(int index) => m_items[index];
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public IntersectionResult this[int index] => m_items[index];
        public void Append(IntersectionResult item) => m_items.Add(item);
    }
}
