// Stand-in for the host's references to faces: a reference to one face of an element.
namespace Autodesk.Revit.DB
{
    internal class FaceReference : Reference
    {
        internal FaceReference(Element element, Face face) : base(element) { Face = face; }

        internal Face Face { get; }
    }
}
