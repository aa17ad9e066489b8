// Stand-in for the host's HostObject: walls and floors, with the faces HostObjectUtils hands out.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract class HostObject : Element
    {
        protected HostObject() { }

        /// <summary>The faces, by side, that references to this element's faces point at.</summary>
        internal abstract IEnumerable<(ShellLayerType? side, bool top, Face face)> Faces();
    }
}
