// Stand-in for the host's ExclusionFilter: every element but the given ids.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ExclusionFilter : ElementFilter
    {
        private readonly HashSet<ElementId> m_ids;
        public ExclusionFilter(ICollection<ElementId> ids) : base(false) { m_ids = new HashSet<ElementId>(ids); }
        internal override bool Test(Element element) => !m_ids.Contains(element.Id);
    }
}
