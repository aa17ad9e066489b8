// Stand-in for the host's LogicalAndFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LogicalAndFilter : ElementFilter
    {
        private readonly List<ElementFilter> m_filters;
        public LogicalAndFilter(ElementFilter first, ElementFilter second) : base(false) { m_filters = new List<ElementFilter> { first, second }; }
        public LogicalAndFilter(IList<ElementFilter> filters) : base(false) { m_filters = filters.ToList(); }
        internal override bool Test(Element element) => m_filters.All(f => f.Passes(element));
    }
}
