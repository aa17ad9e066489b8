// Stand-in for the host's LogicalOrFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> m_filters;
        public LogicalOrFilter(ElementFilter first, ElementFilter second) : base(false) { m_filters = new List<ElementFilter> { first, second }; }
        public LogicalOrFilter(IList<ElementFilter> filters) : base(false) { m_filters = filters.ToList(); }
        internal override bool Test(Element element) => m_filters.Any(f => f.Passes(element));
    }
}
