// Stand-in for the host's HostObjectUtils.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class HostObjectUtils
    {
        /// <summary>The side faces of a wall: the stand-in's walls have no solid, so each side has no face references.</summary>
        public static IList<Reference> GetSideFaces(HostObject hostObject, ShellLayerType side) => new List<Reference>();
        public static IList<Reference> GetTopFaces(HostObject hostObject) => new List<Reference>();
        public static IList<Reference> GetBottomFaces(HostObject hostObject) => new List<Reference>();
    }
}
