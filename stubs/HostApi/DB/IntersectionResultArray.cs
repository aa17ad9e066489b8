// Stand-in for the host's IntersectionResultArray.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class IntersectionResultArray : List<IntersectionResult>
    {
        public int Size => Count;
        public bool IsEmpty => Count == 0;
        public IntersectionResult get_Item(int index) => this[index];
    }
}
