// Stand-in for the host's FaceArray.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FaceArray : List<Face>
    {
        internal FaceArray(IEnumerable<Face> faces) : base(faces) { }
        public int Size => Count;
        public bool IsEmpty => Count == 0;
        public Face get_Item(int index) => this[index];
    }
}
