// Stand-in for the host's ElementIsElementTypeFilter: element types (or, inverted, instances).
namespace Autodesk.Revit.DB
{
    public class ElementIsElementTypeFilter : ElementFilter
    {
        public ElementIsElementTypeFilter() : base(false) { }
        public ElementIsElementTypeFilter(bool inverted) : base(inverted) { }
        internal override bool Test(Element element) => element is ElementType;
    }
}
