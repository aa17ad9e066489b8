// Stand-in for the host's HostObjectUtils.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class HostObjectUtils
    {
        /// <summary>References to the faces of a wall's side, worked out from its location, height and width.</summary>
        public static IList<Reference> GetSideFaces(HostObject hostObject, ShellLayerType side) =>
            hostObject.Faces().Where(f => f.side == side).Select(f => (Reference)new FaceReference(hostObject, f.face)).ToList();
        public static IList<Reference> GetTopFaces(HostObject hostObject) =>
            hostObject.Faces().Where(f => f.top).Select(f => (Reference)new FaceReference(hostObject, f.face)).ToList();
    }
}
