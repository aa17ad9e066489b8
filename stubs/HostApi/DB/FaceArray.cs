// Stand-in for the host's FaceArray: the faces of a solid.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FaceArray : APIObject, IEnumerable
    {
        private readonly List<Face> m_faces;

        internal FaceArray(IEnumerable<Face> faces) { m_faces = new List<Face>(faces); }

        public int Size => m_faces.Count;
        public IEnumerator GetEnumerator() => m_faces.GetEnumerator();
    }
}
