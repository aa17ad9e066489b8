// Stand-in for the host's DirectShapeLibrary.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DirectShapeLibrary
    {
        private static readonly Dictionary<Document, DirectShapeLibrary> s_libraries = new Dictionary<Document, DirectShapeLibrary>();
        private readonly Dictionary<string, ElementId> m_definitionTypes = new Dictionary<string, ElementId>();

        public static DirectShapeLibrary GetDirectShapeLibrary(Document document)
        {
            if (!s_libraries.TryGetValue(document, out var library)) s_libraries[document] = library = new DirectShapeLibrary();
            return library;
        }

        public void AddDefinitionType(string id, ElementId typeId) => m_definitionTypes[id] = typeId;
        public ElementId FindDefinitionType(string id) => m_definitionTypes.TryGetValue(id, out var t) ? t : ElementId.InvalidElementId;
        public bool Contains(string id) => m_definitionTypes.ContainsKey(id);
    }
}
