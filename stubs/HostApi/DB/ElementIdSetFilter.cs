// Stand-in for the host's ElementIdSetFilter: elements in a given set of ids.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementIdSetFilter : ElementFilter
    {
        private readonly HashSet<ElementId> m_ids;
        public ElementIdSetFilter(ICollection<ElementId> ids) : base(false) { m_ids = new HashSet<ElementId>(ids); }
        internal override bool Test(Element element) => m_ids.Contains(element.Id);
    }
}
