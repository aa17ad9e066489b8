// Stand-in for the host's ReferenceArray.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Unlike Revit's ReferenceArray, this one is a List.
    /// </summary>
    public class ReferenceArray : List<Reference>
    {
        public ReferenceArray() { }
        public int Size => Count;
        public bool IsEmpty => Count == 0;
        public void Append(Reference reference) => Add(reference);
        public Reference get_Item(int index) => this[index];
    }
}
