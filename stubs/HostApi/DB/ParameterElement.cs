// Stand-in for the host's ParameterElement: a parameter defined in a document, with its spec.

namespace Autodesk.Revit.DB
{
    public class ParameterElement : Element
    {
        private InternalDefinition m_definition;
        internal ParameterElement() { }

        internal static ParameterElement Create(Document doc, string name, ForgeTypeId spec)
        {
            var p = new ParameterElement { m_definition = new InternalDefinition(name) { DataType = spec } };
            p.LoadName(name);
            return doc.AddElement(p);
        }

        public InternalDefinition GetDefinition() => m_definition;
    }
}
