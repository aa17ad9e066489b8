// Stand-in for the host's ElementClassFilter: elements of a class or its subclasses.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementClassFilter : ElementFilter
    {
        private readonly Type m_type;
        public ElementClassFilter(Type type) : this(type, false) { }
        public ElementClassFilter(Type type, bool inverted) : base(inverted) { m_type = type; }
        internal override bool Test(Element element) => m_type.IsInstanceOfType(element);
    }
}
