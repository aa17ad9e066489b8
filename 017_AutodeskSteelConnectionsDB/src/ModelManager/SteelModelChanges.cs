/*
 * Records which steel objects a transaction touched, as three maps from handle to GUID for
 * changed, new and erased objects. Normalize reconciles these maps so that each handle ends up in
 * at most one of them. A second class holds the GUID sets and the profile and filer-data maps that
 * undo one increment. An enum gives the outcome of an audit check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.ExternalDb;
using Autodesk.AdvanceSteel.Profiles;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// The steel objects a transaction touched, by handle.
    /// </summary>
    internal class SteelModelChanges
    {
        /// <summary>
        /// Keys are handles and values are object GUIDs; Normalize compares only the keys.
        /// </summary>
        internal Dictionary<string, Guid> ChangedItems { get; } = new Dictionary<string, Guid>();
        internal Dictionary<string, Guid> NewItems { get; } = new Dictionary<string, Guid>();
        internal Dictionary<string, Guid> ErasedItems { get; } = new Dictionary<string, Guid>();

        /// <summary>
        /// An object both made and erased is dropped; a new or erased object is not also changed.
        /// </summary>
        internal void Normalize()
        {
            // ToList takes a snapshot of the keys, because removing entries while the query is
            // still enumerating the dictionary would throw. For example, a handle "1A" found in
            // NewItems, ErasedItems and ChangedItems is removed from all three.
            foreach (var h in NewItems.Keys.Intersect(ErasedItems.Keys).ToList())
            {
                NewItems.Remove(h);
                ErasedItems.Remove(h);
                ChangedItems.Remove(h);
            }
            // Runs after the first loop, so handles already dropped there are not seen again. For
            // example, "2B" in both ChangedItems and NewItems stays only in NewItems.
            foreach (var h in ChangedItems.Keys.Where(h => NewItems.ContainsKey(h) || ErasedItems.ContainsKey(h)).ToList())
                ChangedItems.Remove(h);
        }
    }

    /// <summary>
    /// What undoes one AddChanges on an increment (see SteelModelChangesIncrement.CalculateInverseChanges).
    /// </summary>
    internal class SteelModelChangesIncrementInverse
    {
        /// <summary>
        /// Object GUIDs are held as sets, so adding the same GUID twice keeps a single entry.
        /// </summary>
        internal HashSet<Guid> New2Remove { get; } = new HashSet<Guid>();
        internal HashSet<Guid> New2Add { get; } = new HashSet<Guid>();
        internal HashSet<Guid> Changed2Remove { get; } = new HashSet<Guid>();
        internal HashSet<Guid> Erase2Changed { get; } = new HashSet<Guid>();
        internal HashSet<Guid> Erase2Remove { get; } = new HashSet<Guid>();
        /// <summary>
        /// Profiles are keyed by string, and Profiles2Restore keeps the ProfileType to put back
        /// under each key.
        /// </summary>
        internal HashSet<string> Profiles2Remove { get; } = new HashSet<string>();
        internal Dictionary<string, ProfileType> Profiles2Restore { get; } = new Dictionary<string, ProfileType>();
        internal HashSet<Guid> FilerData2Remove { get; } = new HashSet<Guid>();
        /// <summary>
        /// Filer data is keyed by object GUID, together with the save descriptor to restore.
        /// </summary>
        internal Dictionary<Guid, FilerObjectSaveDescriptor> FilerData2Restore { get; } = new Dictionary<Guid, FilerObjectSaveDescriptor>();
    }

    internal enum eAuditCheckResult
    {
        eOk,
        eNotOk,
        eNoFabricationFound
    }
}
