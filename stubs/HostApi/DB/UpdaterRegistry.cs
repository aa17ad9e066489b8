// Stand-in for the host's UpdaterRegistry: the registered updaters with their triggers; when a
// transaction commits, each enabled updater whose trigger matches a change runs Execute.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class UpdaterRegistry
    {
        private class Entry
        {
            internal IUpdater Updater;
            internal Document Document;
            internal bool Enabled = true;
            internal readonly List<Tuple<ElementFilter, ChangeType>> Triggers = new List<Tuple<ElementFilter, ChangeType>>();
        }

        private static readonly Dictionary<UpdaterId, Entry> s_entries = new Dictionary<UpdaterId, Entry>();

        public static void RegisterUpdater(IUpdater updater) => RegisterUpdater(updater, null, false);
        /// <summary>
        /// The isOptional flag is not stored here, unlike the host, which keeps it per updater.
        /// </summary>
        public static void RegisterUpdater(IUpdater updater, bool isOptional) => RegisterUpdater(updater, null, isOptional);
        public static void RegisterUpdater(IUpdater updater, Document document) => RegisterUpdater(updater, document, false);

        public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional)
        {
            if (updater == null)
                throw new Exceptions.ArgumentNullException("updater", "updater");
            if (s_entries.ContainsKey(updater.GetUpdaterId()))
                throw new Exceptions.ArgumentException("The updater is already registered.", "updater");
            s_entries[updater.GetUpdaterId()] = new Entry { Updater = updater, Document = document };
        }

        public static void UnregisterUpdater(UpdaterId id) => s_entries.Remove(id);
        /// <summary>
        /// Ignores the document and drops the updater for every document, whereas the host
        /// unregisters it for that document only.
        /// </summary>
        public static void UnregisterUpdater(UpdaterId id, Document document) => s_entries.Remove(id);
        public static bool IsUpdaterRegistered(UpdaterId id) => s_entries.ContainsKey(id);
        /// <summary>
        /// Ignores the document, unlike the host, which answers per document.
        /// </summary>
        public static bool IsUpdaterRegistered(UpdaterId id, Document document) => s_entries.ContainsKey(id);

        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change) => Get(id).Triggers.Add(Tuple.Create(filter, change));
        /// <summary>
        /// Ignores the document, so the trigger fires for any document the entry allows, unlike the
        /// host's document-specific trigger.
        /// </summary>
        public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => AddTrigger(id, filter, change);
        public static void AddTrigger(UpdaterId id, Document document, ICollection<ElementId> elements, ChangeType change) =>
            AddTrigger(id, new ElementIdSetFilter(elements), change);

        private static Entry Get(UpdaterId id) =>
            s_entries.TryGetValue(id, out var e) ? e : throw new Exceptions.ArgumentException("The updater is not registered.", "id");

        /// <summary>Runs the updaters triggered by the changes of a transaction about to commit.</summary>
        internal static void RunUpdaters(Document document, DocumentState state)
        {
            foreach (Entry e in s_entries.Values.Where(x => x.Enabled && (x.Document == null || x.Document == document)).ToList())
            {
                var data = new UpdaterData(document);
                foreach (var t in e.Triggers)
                {
                    foreach (ElementId id in state.Added.Where(i => t.Item2.Matches(ChangeKind.Addition) && t.Item1.PassesFilter(document, i)))
                        data.Add(data.m_added, id);
                    foreach (ElementId id in state.Modified.Where(i => t.Item2.Matches(ChangeKind.Modification) && t.Item1.PassesFilter(document, i)))
                        data.Add(data.m_modified, id);
                    foreach (ElementId id in state.Deleted.Where(i => t.Item2.Matches(ChangeKind.Deletion)))
                        data.Add(data.m_deleted, id);
                }
                if (data.m_added.Count + data.m_modified.Count + data.m_deleted.Count > 0)
                    e.Updater.Execute(data);
            }
        }
    }
}
