// Stand-in for the host's UpdaterData: the document and the changed elements an updater sees.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class UpdaterData
    {
        internal readonly List<ElementId> m_added = new List<ElementId>(), m_modified = new List<ElementId>(), m_deleted = new List<ElementId>();
        private readonly Document m_document;

        internal UpdaterData(Document document) { m_document = document; }

        internal void Add(List<ElementId> list, ElementId id) { if (!list.Contains(id)) list.Add(id); }

        public Document GetDocument() => m_document;
        public ICollection<ElementId> GetAddedElementIds() => m_added.ToList();
        public ICollection<ElementId> GetModifiedElementIds() => m_modified.ToList();
        public ICollection<ElementId> GetDeletedElementIds() => m_deleted.ToList();
    }
}
