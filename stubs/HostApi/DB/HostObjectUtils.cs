// Stand-in for the host's HostObjectUtils: references to the side and top faces of walls and floors.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class HostObjectUtils
    {
        public static IList<Reference> GetSideFaces(HostObject hostObject, ShellLayerType sideType) =>
            hostObject.Faces().Where(f => f.side == sideType).Select(f => (Reference)new FaceReference(hostObject, f.face)).ToList();

        public static IList<Reference> GetTopFaces(HostObject hostObject) =>
            hostObject.Faces().Where(f => f.top).Select(f => (Reference)new FaceReference(hostObject, f.face)).ToList();
    }

    /// <summary>A reference to one face of an element.</summary>
    internal class FaceReference : Reference
    {
        internal FaceReference(Element element, Face face) : base(element) { Face = face; }

        internal Face Face { get; }
    }
}
