// Stand-in for the host's HostObject: the faces, by side, that references to a wall's or floor's faces point at.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class HostObject
    {
        internal virtual IEnumerable<(ShellLayerType? side, bool top, Face face)> Faces() => Enumerable.Empty<(ShellLayerType?, bool, Face)>();
    }
}
