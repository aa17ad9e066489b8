// Stand-in for the host's Element, its geometry and assembly: an element's solids (none unless
// the element kind makes them) and the assembly that holds it.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public ElementId AssemblyInstanceId =>
            Document?.m_elements.Values.OfType<AssemblyInstance>().FirstOrDefault(a => a.m_members.Contains(Id))?.Id ?? ElementId.InvalidElementId;

        public GeometryElement get_Geometry(Options options) => new GeometryElement(GetSolids());

        /// <summary>The element's solids in world coordinates.</summary>
        internal virtual IEnumerable<Solid> GetSolids() => Enumerable.Empty<Solid>();
    }
}
