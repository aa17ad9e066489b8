// Stand-in for the host's ElementFilter: a test that an element passes or not.
namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter : System.IDisposable
    {
        protected ElementFilter(bool inverted) { Inverted = inverted; }

        public bool Inverted { get; }

        internal abstract bool Test(Element element);

        internal bool Passes(Element element) => Test(element) != Inverted;

        public bool PassesFilter(Element element) => Passes(element);

        public bool PassesFilter(Document document, ElementId id)
        {
            Element e = document.GetElement(id);
            return e != null && Passes(e);
        }

        public void Dispose() { }
    }
}
