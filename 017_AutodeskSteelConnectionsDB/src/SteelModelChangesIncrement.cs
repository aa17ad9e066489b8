/*
 * Records one increment of steel model changes as three sets of object GUIDs (erased, changed,
 * new) plus per-object save descriptors and dynamic profile definitions, and moves that increment
 * between Revit work-sharing and the Advance Steel database. An increment can be built empty, from
 * a list of new ids, from a normalized SteelModelChanges, as a copy, or from its own binary form.
 * Increments are merged with AddChanges, and the inverse of a later increment is computed with
 * CalculateInverseChanges and undone with AddInverseChanges. ResolveChanges fills the object and
 * profile data from the live model. GetBinaryData and SetFromBinaryData serialize it. ApplyTo
 * replays it into an attached steel database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.ExternalDb;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.Revit.DB;
using Document = Autodesk.Revit.DB.Document;

namespace Autodesk.SteelConnectionsDB
{
    /// <summary>
    /// Owns the save descriptors and profile objects in its dictionaries and disposes them in
    /// Dispose(true); after disposal every collection field is null, so no member may be used on a
    /// disposed increment.
    /// </summary>
    internal class SteelModelChangesIncrement : IDisposable
    {
        // Version 2 - added arrays of profile data used, added option of object's not known dependencies
        // Version 3 - attributes data
        // Version 4 - added items to be erased
        // Version 5 - added new item data support to inverse real-time increments
        // Version 6 - added profile piece data
        // Version 7 - added profile data for new items (e.g. tabs, limits)
        // Version 8 - extended incremental inverse changes - add Erase2Changed

        private static UInt16 nsVersion = 8;
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// Identity of the increment, written into and read back from the binary form, and kept by
        /// the copy constructor, so a copy and its source share one id.
        /// </summary>
        private Guid _incrementId = Guid.Empty;
#pragma warning restore IDE1006 // Naming Styles

        #region usage friendly members
        internal Guid Id
        {
            get { return _incrementId; }
        }
        #endregion usage friendly members

        #region data
        /// <summary>
        /// GUIDs of existing objects whose state was modified; an id here should not also be in
        /// _newItems or _erasedItems once AddChanges has merged increments.
        /// </summary>
        private HashSet<System.Guid> _changedItems;
        /// <summary>
        /// GUIDs of objects created within this increment; an object created and later erased in
        /// merged increments is dropped from here rather than recorded as erased.
        /// </summary>
        private HashSet<System.Guid> _newItems;
        /// <summary>
        /// GUIDs of objects to delete when the increment is applied; erasing needs only the id, so
        /// no descriptor is kept for these.
        /// </summary>
        private HashSet<System.Guid> _erasedItems;
        /// <summary>
        /// Save descriptors keyed by object GUID, filled by ResolveChanges for changed and new
        /// items and their dependencies; ApplyImpl reads the data for new and changed objects from
        /// here.
        /// </summary>
        private Dictionary<System.Guid, FilerObjectSaveDescriptor> _objectsData;
        /// <summary>
        /// Dynamic beam profiles keyed by internal name, registered before objects are applied so
        /// that beams using them can be rebuilt.
        /// </summary>
        private Dictionary<string, ProfileType> _profilesData;
        private bool disposedValue;
        #endregion data

        #region usage friendly members
        internal HashSet<System.Guid> ChangedItems { get { return _changedItems; } }
        internal HashSet<System.Guid> NewItems { get { return _newItems; } }

        internal HashSet<System.Guid> ErasedItems { get { return _erasedItems; } }
        #endregion usage friendly members

        #region member functions
        /// <summary>
        /// Starts an empty increment with a fresh id; AnyChanges is false until sets are filled.
        /// </summary>
        internal SteelModelChangesIncrement()
        {
            _incrementId = Guid.NewGuid();
            _changedItems = new HashSet<Guid>();
            _newItems = new HashSet<Guid>();
            _erasedItems = new HashSet<Guid>();
            _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
            _profilesData = new Dictionary<string, ProfileType>();
        }

        /// <summary>
        /// Builds an increment whose only content is the given new ids; descriptors are added later
        /// by ResolveChanges.
        /// </summary>
        internal SteelModelChangesIncrement(IEnumerable<Guid> newIds)
        {
            _incrementId = Guid.NewGuid();
            _changedItems = new HashSet<Guid>();
            _newItems = new HashSet<Guid>(newIds);
            _erasedItems = new HashSet<Guid>();
            _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
            _profilesData = new Dictionary<string, ProfileType>();
            // Drops the empty GUID so a placeholder id in the input never becomes a new item to
            // resolve or apply.
            _newItems.Remove(Guid.Empty);
        }

        /// <summary>
        /// Copies the sets and dictionaries into new containers, so adding or removing ids or keys
        /// in the copy leaves the source unchanged; a null source gives a fresh empty increment
        /// with a new id.
        /// </summary>
        internal SteelModelChangesIncrement(SteelModelChangesIncrement other)
        {
            if (other != null)
            {
                _incrementId = other._incrementId;
                _changedItems = new HashSet<Guid>(other._changedItems);
                _newItems = new HashSet<Guid>(other._newItems);
                _erasedItems = new HashSet<Guid>(other._erasedItems);
                _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>(other._objectsData);
                _profilesData = new Dictionary<string, ProfileType>(other._profilesData);
            }
            else
            {
                _incrementId = Guid.NewGuid();
                _changedItems = new HashSet<Guid>();
                _newItems = new HashSet<Guid>();
                _erasedItems = new HashSet<Guid>();
                _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
                _profilesData = new Dictionary<string, ProfileType>();
            }
        }

        /// <summary>
        /// Takes only the id sets from the change tracker; object and profile data start empty and
        /// must be filled by ResolveChanges before the increment can be applied.
        /// </summary>
        internal SteelModelChangesIncrement(SteelModelChanges emc)
        {
            _incrementId = Guid.NewGuid();
            // Normalize runs on the passed tracker before its three collections are read, so the
            // tracker itself is changed by this constructor.
            emc.Normalize();

            _changedItems = new HashSet<Guid>(emc.ChangedItems.Values);
            _newItems = new HashSet<Guid>(emc.NewItems.Values);
            _erasedItems = new HashSet<Guid>(emc.ErasedItems.Values);

            _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
            _profilesData = new Dictionary<string, ProfileType>();
        }

        /// <summary>
        /// Fields are initialized by SetFromBinaryData; a null buffer gives an empty increment with
        /// a new id.
        /// </summary>
        internal SteelModelChangesIncrement(byte[] buff)
        {
            SetFromBinaryData(buff);
        }

        /// <summary>
        /// Produces the operations that undo moreChanges after it was merged into initialState, by
        /// checking where each touched id stood before. Example: initialState new={A}, changed={B};
        /// moreChanges erased={A,B,C} gives New2Add={A}, Erase2Changed={B}, Erase2Remove={C}. A
        /// null initialState is treated as empty, so every erased id goes to Erase2Remove and every
        /// changed id to Changed2Remove.
        /// </summary>
        internal static SteelModelChangesIncrementInverse CalculateInverseChanges(SteelModelChangesIncrement initialState, SteelModelChangesIncrement moreChanges)
        {
            var ici = new SteelModelChangesIncrementInverse();

            // After AddChanges an erased new item vanishes from the merged sets, so undo has to
            // put it back into the new set; an erased changed item has to move back from erased to
            // changed.
            foreach (var gd in moreChanges._erasedItems)
            {
                if(initialState != null && initialState._newItems.Contains(gd))
                    ici.New2Add.Add(gd);
                else if(initialState != null && initialState._changedItems.Contains(gd))
                    ici.Erase2Changed.Add(gd);
                else ici.Erase2Remove.Add(gd);
            }

            // Only ids that the merge newly placed in the changed set are undone; ids that were
            // already new or changed in the initial state stayed in that set, so they are left
            // alone.
            foreach (var gd in moreChanges._changedItems)
            {
                if (!(initialState != null && initialState._newItems.Contains(gd)))
                    if (!(initialState != null && initialState._changedItems.Contains(gd)))
                        ici.Changed2Remove.Add(gd);
            }

            // Every id that moreChanges added as new is removed again on undo, whether or not it
            // existed in the initial state.
            ici.New2Remove.UnionWith(moreChanges._newItems);

            // A profile overwritten by the merge gets its earlier definition back; a profile that
            // did not exist before is removed.
            foreach (var kv in moreChanges._profilesData)
            {
                if (initialState != null && initialState._profilesData.ContainsKey(kv.Key))
                {
                    ici.Profiles2Restore.Add(kv.Key, initialState._profilesData[kv.Key]);
                }
                else ici.Profiles2Remove.Add(kv.Key);
            }

            // Same rule as for profiles: descriptors that existed before are restored, those
            // introduced by moreChanges are removed.
            foreach (var kv in moreChanges._objectsData)
            {
                if (initialState != null && initialState._objectsData.ContainsKey(kv.Key))
                    ici.FilerData2Restore.Add(kv.Key, initialState._objectsData[kv.Key]);
                else ici.FilerData2Remove.Add(kv.Key);
            }

            return ici;
        }

        /// <summary>
        /// Applies an inverse computed by CalculateInverseChanges to this merged increment; each
        /// step asserts that the id or key is in the state the inverse expects, and a failed
        /// assertion signals that the inverse does not match this increment.
        /// </summary>
        internal void AddInverseChanges(SteelModelChangesIncrementInverse moreChanges)
        {
            if (moreChanges != null)
            {
                // 1. Revert newly added objects
                foreach (var gd in moreChanges.New2Remove)
                {
                    SCAssert.Assert(_newItems.Contains(gd), "Logic error - undo operation potential failure");
                    _newItems.Remove(gd);
                }
                foreach (var gd in moreChanges.New2Add)
                {
                    SCAssert.Assert(!_newItems.Contains(gd), "Logic error - undo operation potential failure");
                    _newItems.Add(gd);
                }
                foreach (var gd in moreChanges.Changed2Remove)
                {
                    SCAssert.Assert(_changedItems.Contains(gd), "Logic error - undo operation potential failure");
                    _changedItems.Remove(gd);
                }
                // A previously changed object that the merge marked erased is moved back from the
                // erased set to the changed set.
                foreach (var gd in moreChanges.Erase2Changed)
                {
                    SCAssert.Assert(_erasedItems.Contains(gd), "Logic error - undo operation potential failure");
                    SCAssert.Assert(!_changedItems.Contains(gd), "Logic error - undo operation potential failure");

                    _erasedItems.Remove(gd);
                    _changedItems.Add(gd);
                }

                // Erase2Remove runs after Erase2Changed, and both expect the id in _erasedItems,
                // so an id must be in only one of these lists.
                foreach (var gd in moreChanges.Erase2Remove)
                {
                    SCAssert.Assert(_erasedItems.Contains(gd), "Logic error - undo operation potential failure");
                    _erasedItems.Remove(gd);
                }
                foreach (var s in moreChanges.Profiles2Remove)
                {
                    SCAssert.Assert(_profilesData.ContainsKey(s), "Logic error - undo operation potential failure");
                    _profilesData.Remove(s);
                }

                // Restoring assigns through the indexer, replacing the merged definition with the
                // earlier one; the key is expected to exist.
                foreach (var x in moreChanges.Profiles2Restore)
                {
                    SCAssert.Assert(_profilesData.ContainsKey(x.Key), "Logic error - undo operation potential failure");
                    _profilesData[x.Key] = x.Value;
                }

                foreach (var gd in moreChanges.FilerData2Remove)
                {
                    SCAssert.Assert(_objectsData.ContainsKey(gd), "Logic error - undo operation potential failure");
                    _objectsData.Remove(gd);
                }

                foreach (var x in moreChanges.FilerData2Restore)
                {
                    SCAssert.Assert(_objectsData.ContainsKey(x.Key), "Logic error - undo operation potential failure");
                    _objectsData[x.Key] = x.Value;
                }
            }
        }

        /// <summary>
        /// Merges moreChanges into this increment with later changes winning. Example: this
        /// new={A}, changed={B}; more erased={A,B}, changed={C} gives new={}, changed={C},
        /// erased={B}.
        /// </summary>
        internal void AddChanges(SteelModelChangesIncrement moreChanges)
        {
            // Function updates current increment to contain also changes from another one
            // It is crucial that changes are applied in the right ORDER!!!
            if (moreChanges != null)
            {
                // 1. Process erased items - remove possible references from new/changed
                foreach (var gd in moreChanges._erasedItems)
                {
                    // An object both created and erased within the merged span is dropped
                    // entirely; only pre-existing objects are recorded as erased, and their
                    // changed entry is discarded.
                    if (!_newItems.Remove(gd))
                    {
                        _changedItems.Remove(gd);
                        _erasedItems.Add(gd);
                    }
                }
                // 2. Process changed items - remove erased items, add new items
                foreach (var gd in moreChanges._changedItems)
                {
                    // A change to an object that is already new keeps it new, since its creation
                    // data will hold the latest state; a change to an erased object is asserted as
                    // a logic error and is not recorded.
                    if (!_newItems.Contains(gd))
                    {
                        if (_erasedItems.Contains(gd))
                        {
                            SCAssert.Assert(false, "Logic error - object modified after being erased");
                        }
                        else _changedItems.Add(gd);
                    }
                }
                // New ids are merged after erased and changed ids are processed, so ids that
                // moreChanges lists as both erased and new end up in _newItems.
                _newItems.UnionWith(moreChanges._newItems);

                // 3. Update profile data
                foreach (var kv in moreChanges._profilesData)
                {
                    // Later profile and descriptor data replaces earlier data for the same key, so
                    // the merged increment carries the newest state of each object.
                    _profilesData[kv.Key] = kv.Value;
                }

                // 4. Update stored data
                foreach (var kv in moreChanges._objectsData)
                {
                    _objectsData[kv.Key] = kv.Value;
                }
            }
        }

        /// <summary>
        /// Wraps the tracker in a temporary increment, which normalizes the tracker and carries no
        /// object or profile data.
        /// </summary>
        internal void AddChanges(SteelModelChanges moreChanges)
        {
            AddChanges(new SteelModelChangesIncrement(moreChanges));
        }

        /// <summary>
        /// Counts the fixed part of the binary form; profile bytes are not included here because
        /// GetBinaryData measures them by serializing the profiles first. Example: 1 erased, 0
        /// changed, 0 new, no descriptors gives 2+16+12+16+4+4 = 54 bytes.
        /// </summary>
        internal virtual int GetNumBytes()
        {
            var nRet = 0;

            nRet += sizeof(UInt16);                 // version
            nRet += 16;                             // increment id
            nRet += 3 * sizeof(Int32);              // counters - erased, chaged, new
            nRet += _erasedItems.Count * 16;        // erased items
            nRet += _changedItems.Count * 16;       // changed items
            nRet += _newItems.Count * 16;           // new items
            nRet += sizeof(Int32);                  // items data counter
            // Each descriptor reports its own size, so this total stays consistent with what
            // SaveTo writes in step 6 of GetBinaryData.
            foreach (var o in _objectsData.Values)
            {
                nRet += o.GetNumBytes();
            }

            // version 2
            nRet += sizeof(Int32);                  // profiles count

            return nRet;
        }

        /// <summary>
        /// Looks only at the three id sets; profile or descriptor data alone does not count as a
        /// change.
        /// </summary>
        internal bool AnyChanges()
        {
            return _erasedItems.Count > 0 || _changedItems.Count > 0 || _newItems.Count > 0;
        }

        /// <summary>
        /// Writes, in order: version, increment id, erased count and GUIDs, changed count and
        /// GUIDs, new count and GUIDs, descriptor count and descriptors, profile count and profile
        /// bytes. Integers and GUIDs use BitConverter and Guid.ToByteArray, so SetFromBinaryData
        /// must read them back in exactly this order. Returns null when AnyChanges is false.
        /// </summary>
        internal virtual byte[] GetBinaryData()
        {
            byte[] retBuff = null;
            if (AnyChanges())
            {
                Int32 nToWrite = GetNumBytes();
                MemoryStream ms = new MemoryStream();
                // Profiles are serialized into a scratch stream first because their size is only
                // known after writing, and the output array is allocated at its final size.
                foreach (var kv in _profilesData)
                {
                    kv.Value.SaveTo(ms);
                }
                // GetBuffer can return an array longer than the written data, so the written
                // length is taken from Position, not from the buffer length.
                var profilesBuff = ms.GetBuffer();
                Int64 nProfilesExtraSize = ms.Position;
                SCAssert.Assert(nProfilesExtraSize < Int32.MaxValue, "Writing too much data");
                nToWrite += (Int32)nProfilesExtraSize;
                retBuff = new byte[nToWrite];

                // The output stream wraps the fixed-size array, so writing more bytes than
                // GetNumBytes plus the profile size predicted would throw.
                MemoryStream msOut = new MemoryStream(retBuff, true);

                // 1. Write version nr
                msOut.Write(BitConverter.GetBytes(nsVersion), 0, sizeof(UInt16));
                // 2. Write model increment id
                var idData = _incrementId.ToByteArray();
                msOut.Write(idData, 0, idData.Length);

                // 3. Write erased item data
                msOut.Write(BitConverter.GetBytes(_erasedItems.Count), 0, sizeof(Int32));

                foreach (var gd in _erasedItems)
                {
                    msOut.Write(gd.ToByteArray(), 0, 16);
                }

                // 4. Write changed item data
                msOut.Write(BitConverter.GetBytes(_changedItems.Count), 0, sizeof(Int32));

                foreach (var gd in _changedItems)
                {
                    msOut.Write(gd.ToByteArray(), 0, 16);
                }

                // 5. Write newly added item data
                msOut.Write(BitConverter.GetBytes(_newItems.Count), 0, sizeof(Int32));

                foreach (var gd in _newItems)
                {
                    msOut.Write(gd.ToByteArray(), 0, 16);
                }

                // 6. Write objects saved data
                msOut.Write(BitConverter.GetBytes(_objectsData.Count), 0, sizeof(Int32));

                // Descriptors are written without their dictionary keys; the reader rebuilds the
                // keys from each descriptor's Id.
                foreach (var o in _objectsData.Values)
                {
                    o.SaveTo(msOut);
                }
                // new in ver 2
                msOut.Write(BitConverter.GetBytes(_profilesData.Count), 0, sizeof(Int32));
                msOut.Write(profilesBuff, 0, (Int32)nProfilesExtraSize);
            }
            return retBuff;
        }

        /// <summary>
        /// Rebuilds all state from a buffer produced by GetBinaryData. nCurrent tracks the read
        /// offset; fixed fields are read straight from the array, while descriptors and profiles
        /// are read through a MemoryStream whose loaders report the bytes they consumed through
        /// nAdded. Existing collections are replaced, not disposed.
        /// </summary>
        internal void SetFromBinaryData(byte[] buff)
        {
            _changedItems = new HashSet<Guid>();
            _newItems = new HashSet<Guid>();
            _erasedItems = new HashSet<Guid>();
            _profilesData = new Dictionary<string, ProfileType>();

            if (buff != null)
            {
                var nCurrent = 0;
                var nVersion = BitConverter.ToUInt16(buff, nCurrent);
                nCurrent += sizeof(UInt16);
                // Buffers from a newer format than nsVersion are rejected by assertion; older
                // versions are read with the branches below.
                SCAssert.Assert(nVersion <= nsVersion, "Bad model increment version");

                var dataBuf = new byte[16];
                Array.Copy(buff, nCurrent, dataBuf, 0, 16);
                nCurrent += 16;
                _incrementId = new Guid(dataBuf);

                var nErasedItems = BitConverter.ToInt32(buff, nCurrent);
                nCurrent += sizeof(Int32);

                for (Int32 i = 0; i < nErasedItems; i++)
                {
                    Array.Copy(buff, nCurrent, dataBuf, 0, 16);
                    nCurrent += 16;
                    _erasedItems.Add(new Guid(dataBuf));
                }

                var nChangedItems = BitConverter.ToInt32(buff, nCurrent);
                nCurrent += sizeof(Int32);

                for (Int32 i = 0; i < nChangedItems; i++)
                {
                    Array.Copy(buff, nCurrent, dataBuf, 0, 16);
                    nCurrent += 16;
                    _changedItems.Add(new Guid(dataBuf));
                }

                var nNewItems = BitConverter.ToInt32(buff, nCurrent);
                nCurrent += sizeof(Int32);

                for (Int32 i = 0; i < nNewItems; i++)
                {
                    Array.Copy(buff, nCurrent, dataBuf, 0, 16);
                    nCurrent += 16;
                    _newItems.Add(new Guid(dataBuf));
                }
                var nObjects = BitConverter.ToInt32(buff, nCurrent);
                nCurrent += sizeof(Int32);

                // The stream is read-only over the same array and positioned at the first
                // descriptor, so both cursors point at the same byte.
                MemoryStream ms = new MemoryStream(buff, false);
                ms.Position = nCurrent;

                _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>(nObjects);
                for (Int32 i = 0; i < nObjects; i++)
                {
                    var o = new FilerObjectSaveDescriptor();
                    int nAdded = 0;
                    var bRes = o.LoadFrom(ms, ref nAdded);
                    SCAssert.Assert(bRes, "Error reading filer object data");

                    // nCurrent is advanced by the size each descriptor reports, keeping it in step
                    // with the stream so the profile count can be read from the array afterwards.
                    nCurrent += nAdded;
                    _objectsData.Add(o.Id, o);
                }

                // Profile data is read from version 2 on, as the writer writes it (count, then
                // profiles). Version 1 buffers end after the object data.
                if (nVersion > 1)
                {
                    // Reading the profile count from the array leaves the stream behind, so its
                    // Position is reset to nCurrent before the profiles are loaded.
                    var nProfiles = BitConverter.ToInt32(buff, nCurrent);
                    nCurrent += sizeof(Int32);
                    ms.Position = nCurrent;

                    for (Int32 i = 0; i < nProfiles; i++)
                    {
                        int nAdded = 0;
                        ProfileType p = ProfileType.LoadFrom(ms, out nAdded);
                        nCurrent += nAdded;
                        if (p != null)
                        {
                            _profilesData.Add(p.InternalName, p);
                        }
                        else SCAssert.Assert(false, "Error building AS (dynamic) profile");
                    }
                }

                // Version 7 buffers end with 16 extra bytes that are skipped without reading; the
                // length check avoids stepping past the end of a shorter buffer.
                if (nVersion < 8 && nVersion > 6 && buff.Length > nCurrent && (buff.Length - nCurrent) > 15)
                {
                    // profile users id was written here in version 7
                    nCurrent += 16;
                }

                // The whole buffer must be consumed; any leftover or missing bytes mean the layout
                // did not match the version.
                SCAssert.Assert(buff.Length == nCurrent, "Error reading increment");
            }
            else
            {
                // A null buffer leaves an empty increment with a fresh id and an empty descriptor
                // map, like the default constructor.
                _incrementId = Guid.NewGuid();
                _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
            }
        }

        /// <summary>
        /// Replaces any stored descriptors with fresh ones read from the live steel model, inside a
        /// read-only fabrication transaction. Changed items are resolved first, then new items.
        /// With bAutoResolveDependencies, the objects a new item depends on that are not already
        /// tracked are added to the descriptors and then to _newItems, so they are created together
        /// with it.
        /// </summary>
        internal void ResolveChanges(Document doc, bool bAutoResolveDependencies = false)
        {
            _objectsData = new Dictionary<Guid, FilerObjectSaveDescriptor>();
            var sdwm = SteelModelManager.Instance.GetAttachments(doc);
            if (sdwm != null)
            {
                var roTrans = new FabricationReadOnlyTransaction(doc);
                using (roTrans)
                {
                    var rel = sdwm.RevitLink;
                    if (rel != null)
                    {
                        HashSet<Guid> aDependencies = null;
                        if (bAutoResolveDependencies)
                            aDependencies = new HashSet<Guid>();
                        foreach (var gd in _changedItems)
                        {
                            GetObjectData(gd, rel, aDependencies);
                        }
                        // Each changed id must yield exactly one descriptor; an unresolved handle
                        // or an extra dependency entry breaks the equality.
                        SCAssert.Assert(_changedItems.Count == _objectsData.Count, "Changed items were not properly resolved");
                        if (aDependencies != null)
                            SCAssert.Assert(aDependencies.Count == 0, "Dependencies acquired for changed objects could lead to problems");  // modified object's might not be included in the tree

                        foreach (var gd in _newItems)
                        {
                            GetObjectData(gd, rel, aDependencies);
                        }
                        // Adding the gathered dependencies to the new set keeps the count check
                        // below true, since each dependency already has a descriptor.
                        if (aDependencies != null)
                            _newItems.UnionWith(aDependencies);

                        SCAssert.Assert(_newItems.Count + _changedItems.Count == _objectsData.Count, "New items were not properly resolved");
                    }
                    else SCAssert.Assert(false, "Cannot get rvt id - we may fail to sync this change later");
                }
            }
        }

        /// <summary>
        /// Stores the descriptor of a rule parameter set that is not yet tracked and records it as
        /// a dependency; only reached with a non-null dependencies set, through GetObjectData.
        /// </summary>
        private void GetRuleParameterSetData(RuleParameterSet rps, RvtExtLink rel, HashSet<Guid> dependencies)
        {
            var gd = rps.GetUniqueId();

            // Skipping ids that are already new, changed or stored keeps each object to one
            // descriptor and stops repeated visits when several objects share a dependency.
            if (!_newItems.Contains(gd) && !_changedItems.Contains(gd) && !_objectsData.ContainsKey(gd))
            {
                SCAssert.Assert(Guid.Empty != gd, "Rule parameter set has bad uid");
                SCAssert.Assert(!_erasedItems.Contains(gd), "Object depends on deleted rule parameter set");

                var fod = new FilerObjectSaveDescriptor(rps, rel.ExtUidDictionary);
                _objectsData[gd] = fod;
                dependencies.Add(gd);
            }
        }

        /// <summary>
        /// Same as for rule parameter sets, but the rule may be null and is then skipped.
        /// </summary>
        private void GetConstructionRuleData(ConstructionRule cr, RvtExtLink rel, HashSet<Guid> dependencies)
        {
            if (null != cr)
            {
                var gd = cr.GetUniqueId();

                if (!_newItems.Contains(gd) && !_changedItems.Contains(gd) && !_objectsData.ContainsKey(gd))
                {
                    SCAssert.Assert(Guid.Empty != gd, "Construction rule has bad uid");
                    SCAssert.Assert(!_erasedItems.Contains(gd), "Object depends on deleted construction rule");

                    var fod = new FilerObjectSaveDescriptor(cr, rel.ExtUidDictionary);
                    SCAssert.Assert(Guid.Empty != fod.Id, "Incorrect object data acquired for work-sharing");
                    _objectsData[gd] = fod;
                    dependencies.Add(gd);
                }
            }
        }

        /// <summary>
        /// Records a passive construction object, then its parameter set and rule, so creating it
        /// in another model finds both present.
        /// </summary>
        private void GetPassConObjData(PassiveConstructionObject pco, RvtExtLink rel, HashSet<Guid> dependencies)
        {
            var gd = pco.GetUniqueId();

            if (!_newItems.Contains(gd) && !_changedItems.Contains(gd) && !_objectsData.ContainsKey(gd))
            {
                SCAssert.Assert(Guid.Empty != gd, "Pass conn obj has bad uid");
                SCAssert.Assert(!_erasedItems.Contains(gd), "Object depends on deleted passive construction object");

                var fod = new FilerObjectSaveDescriptor(pco, rel.ExtUidDictionary);
                _objectsData[gd] = fod;
                dependencies.Add(gd);

                // Recursion happens only after the object itself is stored, so a cycle back to it
                // stops at the guard above.
                GetRuleParameterSetData(pco.ParameterSet, rel, dependencies);
                GetConstructionRuleData(pco.Rule, rel, dependencies);
            }
        }

        /// <summary>
        /// Records a connection and each passive object it drives; null driven objects are skipped.
        /// </summary>
        private void GetConnectionData(AdvanceSteel.Connection.Connection conn, RvtExtLink rel, HashSet<Guid> dependencies)
        {
            var gd = conn.GetUniqueId();

            if (!_newItems.Contains(gd) && !_changedItems.Contains(gd) && !_objectsData.ContainsKey(gd))
            {
                SCAssert.Assert(Guid.Empty != gd, "Rule parameter set has bad uid");
                SCAssert.Assert(!_erasedItems.Contains(gd), "Object depends on deleted connection");

                var fod = new FilerObjectSaveDescriptor(conn, rel.ExtUidDictionary);
                _objectsData[gd] = fod;
                dependencies.Add(gd);

                var nObjects = conn.NumberOfDrivenConObj;
                for (var i = 0; i < nObjects; i++)
                {
                    var pco = conn.GetDrivenConObj(i);
                    if (null != pco)
                        GetPassConObjData(pco, rel, dependencies);
                }
            }
        }

        /// <summary>
        /// Maps the GUID to an Advance Steel handle through the Revit link, stores the object's
        /// descriptor, and for beams with dynamic profiles records the profile once by internal
        /// name. When dependencies is non-null, passive objects pull in their parameter set and
        /// rule, and other atomic elements pull in their connection. An empty handle is asserted as
        /// missing data and nothing is stored.
        /// </summary>
        private void GetObjectData(Guid uid, RvtExtLink rel, HashSet<Guid> dependencies)
        {
            // The descriptor is always stored under the requested uid, even if the object reports
            // a different id.
            var sHandle = rel.GetExtHandle(uid);

            if (!String.IsNullOrWhiteSpace(sHandle))
            {
                FilerObject fo = FilerObject.GetFilerObjectByHandle(sHandle);
                if (null != fo)
                {
                    var fod = new FilerObjectSaveDescriptor(fo, rel.ExtUidDictionary);
                    _objectsData[uid] = fod;

                    // Only dynamic profiles are collected; a profile already recorded under the
                    // same internal name is kept unchanged.
                    var b = fo as Beam;
                    if (null != b)
                    {
                        var pt = b.GetProfType();
                        if (pt.IsDynamic)
                        {
                            var profUserInternalName = pt.InternalName;
                            if (!_profilesData.ContainsKey(profUserInternalName))
                            {
                                _profilesData.Add(profUserInternalName, pt);
                            }
                        }
                    }
                    // Dependencies are only followed when the caller asked for them by passing a
                    // set; otherwise only the object itself is stored.
                    if (null != dependencies)
                    {
                        var ce = fo as ConstructionElement;
                        if (null != ce)
                        {
                            var pco = ce as PassiveConstructionObject;
                            if (null != pco)
                            {
                                GetRuleParameterSetData(pco.ParameterSet, rel, dependencies);
                                GetConstructionRuleData(pco.Rule, rel, dependencies);
                            }
                            else
                            {
                                var at = ce as AtomicElement;
                                if (null != at)
                                {
                                    var conn = at.GetConnection();
                                    if (null != conn)
                                        GetConnectionData(conn, rel, dependencies);
                                }
                            }
                        }
                    }
                }
            }
            else SCAssert.Assert(false, "Work-sharing: object data is missing");
        }

        /// <summary>
        /// Replays the increment into the steel database: registers profiles, deletes erased
        /// objects by handle, then creates new objects and updates changed ones through the model
        /// proxy. The dictionary is marked dirty only if something was deleted.
        /// </summary>
        private void ApplyImpl(UidDictionary asDict)
        {
            var bModified = false;
            // Register additional profiles first
            foreach (var pt in _profilesData.Values)
            {
                // Profiles are registered before any object is added or updated, so beams in the
                // new or changed data can refer to them.
                ProfilesManager.RegisterDynamic(pt);
            }

            // Process erased items
            foreach (var gd in _erasedItems)
            {
                // Erased ids that no longer resolve to a handle raise an assertion and are
                // skipped; a handle whose object is not found is skipped silently.
                var sHandle = asDict.GetHandle(gd);
                if (!String.IsNullOrWhiteSpace(sHandle))
                {
                    FilerObject fao = FilerObject.GetFilerObjectByHandle(sHandle);
                    if (null != fao)
                    {
                        // The erase environment flag is forced on only for this deletion and then
                        // restored to its previous value.
                        bool bSkipEraseEnv = fao.SkipEraseEnvironment;
                        fao.SkipEraseEnvironment = true;
                        fao.DelFromDb();
                        fao.SkipEraseEnvironment = bSkipEraseEnv;
                        bModified = true;
                    }
                }
                else SCAssert.Assert(false, "Failed to erase needed object");
            }
            // Process new items
            using (ASModelProxy amp = new ASModelProxy(asDict))
            {
                // New objects are added together in one call, and changed ones are updated
                // together later in the same proxy scope, so new items are created before changes
                // are applied.
                if (_newItems.Count > 0 && _objectsData != null)
                {
                    List<FilerObjectSaveDescriptor> newData = new List<FilerObjectSaveDescriptor>(_objectsData.Count);

                    foreach (var gd in _newItems)
                    {
                        FilerObjectSaveDescriptor ao;
                        if (_objectsData.TryGetValue(gd, out ao))
                        {
                            newData.Add(ao);
                        }
                        else SCAssert.Assert(false, "Cannot add new object - object data is missing");
                    }
                    // Ids without a descriptor were skipped above, so the proxy receives only the
                    // objects that have data.
                    amp.AddNewObjects(newData);
                }

                // Process changed items
                if (_changedItems.Count > 0 && _objectsData != null)
                {
                    List<FilerObjectSaveDescriptor> modifiedData = new List<FilerObjectSaveDescriptor>(_objectsData.Count);

                    foreach (var gd in _changedItems)
                    {
                        FilerObjectSaveDescriptor ao;
                        if (_objectsData.TryGetValue(gd, out ao))
                        {
                            modifiedData.Add(ao);
                        }
                        else SCAssert.Assert(false, "Cannot apply change - object data is missing");
                    }
                    amp.UpdateObjects(modifiedData);
                }
            }
            // Only deletions set bModified; new and changed objects are handled through the proxy.
            if (bModified)
                asDict.SetDirty();
        }

        /// <summary>
        /// Applies the increment to the attached document. An increment without id changes returns
        /// at once. The result is true on each path.
        /// </summary>
        internal bool ApplyTo(SteelAttDocument attachments)
        {
            var bHasChanges = true;

            if (!AnyChanges()) return bHasChanges;

            if (attachments != null && null != attachments.Db)
            {
                UidDictionary asDict = attachments.Db.getUidDictionary();
                if (null != asDict)
                {
                    // When a write transaction is already open the changes join it; otherwise a
                    // low-level access scope is opened and committed here.
                    if (FabricationOnlyTransaction.IsWriteTransactionStarted(attachments.RvtDoc))
                    {
                        ApplyImpl(asDict);
                    }
                    else
                    {
                        // Commit is reached only if ApplyImpl returns without throwing; the using
                        // block then disposes the access.
                        using (DocumentAccess asAccess = SteelModelManager.Instance.GetASLowLevelModelAccess(attachments, false, false))
                        {
                            ApplyImpl(asDict);
                            asAccess.Commit();
                        }
                    }
                }
            }

            return bHasChanges;
        }

        /// <summary>
        /// Returns Revit element ids only for changed items that map to a valid element; new and
        /// erased items are not included. Returns null when there are no changes or no attachments
        /// for the document.
        /// </summary>
        public HashSet<ElementId> GetElementsToRedraw(Document doc)
        {
            // Modified items
            if (!AnyChanges())
                return null;

            var sdwm = SteelModelManager.Instance.GetAttachments(doc);
            if (sdwm == null)
                return null;

            HashSet<ElementId> aRes = new HashSet<ElementId>();
            if (_changedItems.Count > 0)
            {
                foreach (var gd in _changedItems)
                {
                    ElementId ei = sdwm.RevitLink.GetRevitId(gd);
                    if (ei != ElementId.InvalidElementId)
                        aRes.Add(ei);
                }
            }

            return aRes;
        }

        /// <summary>
        /// Returns the live changed set, not a copy, so callers that modify it modify this
        /// increment; returns null when AnyChanges is false.
        /// </summary>
        public HashSet<Guid> GetChangedItemsGuids()
        {
            // Modified items
            if (!AnyChanges())
                return null;

            return _changedItems;
        }

        #endregion member functions

        #region ItemSaveData content
        /// <summary>
        /// Disposes owned descriptors and profiles only on an explicit Dispose; from the finalizer
        /// the references are just cleared. disposedValue makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (null != _objectsData)
                    {
                        foreach (var obj in _objectsData.Values)
                        {
                            obj.Dispose();
                        }
                    }
                    if (null != _profilesData)
                    {
                        foreach (var prof in _profilesData.Values)
                        {
                            prof.Dispose();
                        }
                    }
                }
                // Collections are nulled in both paths, so every member that reads them fails
                // after disposal.
                _objectsData = null;
                _profilesData = null;
                _changedItems = null;
                _newItems = null;
                _erasedItems = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// Finalizer path: calls Dispose(false), so owned descriptors and profiles are not disposed
        /// here.
        /// </summary>
        ~SteelModelChangesIncrement()
        {
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // the cleanup a second time.
            GC.SuppressFinalize(this);
        }

        #endregion  ItemSaveData content
    }
}
