// Stand-in for the host's DocumentChangedEventArgs: what one committed transaction added, changed and deleted.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Proxy;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentChangedEventArgs : RevitAPISingleEventArgs
    {
        private readonly ICollection<ElementId> m_added, m_modified, m_deleted;
        private readonly IList<string> m_names;

        internal DocumentChangedEventArgs(EventArgsProxy proxy, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted, IList<string> transactionNames)
            : base(proxy)
        {
            m_added = added; m_modified = modified; m_deleted = deleted; m_names = transactionNames;
        }

        public Document GetDocument() => Data.Document;
        public ICollection<ElementId> GetAddedElementIds() => m_added.ToList();
        public ICollection<ElementId> GetModifiedElementIds() => m_modified.ToList();
        public ICollection<ElementId> GetDeletedElementIds() => m_deleted.ToList();
        public ICollection<ElementId> GetAddedElementIds(ElementFilter filter) => m_added.Where(id => filter.PassesFilter(GetDocument(), id)).ToList();
        public ICollection<ElementId> GetModifiedElementIds(ElementFilter filter) => m_modified.Where(id => filter.PassesFilter(GetDocument(), id)).ToList();
        /// <summary>
        /// Always TransactionCommitted here; the host also reports undo, redo and rollbacks.
        /// </summary>
        public UndoOperation Operation => UndoOperation.TransactionCommitted;
    }
}
