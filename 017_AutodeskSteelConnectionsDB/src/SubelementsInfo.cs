/*
 * Keeps an in-memory two-way index between steel "main" elements and the subelements they drive,
 * keyed by Advance Steel unique ids, and assigns each subelement a stable integer id for use on
 * the Revit side. IntegrateElement resolves any element to its root main element, clears that
 * main's cached group and rebuilds it by walking the steel model through GetDrivens, then Update
 * records the group in both dictionaries. GetSubelementsIds either serves the cache or fills it
 * from subelement data stored on the steel object. Rebuild re-integrates a set of ids and calls
 * BuildSubelementsIds(main, old) so that subelements keep the integer ids they had and new ones
 * get ids above the highest old one. Every steel read happens inside a read-only fabrication
 * transaction, and any exception is reported through SCAssert rather than passed to the caller.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SteelConnectionsDB
{
    internal class SubelementsInfo
    {
        internal class SubelementInfo
        {
            /// <summary>
            /// Unique id of the subelement itself; in the cached dictionaries it equals the key the
            /// entry is stored under.
            /// </summary>
            public Guid subId;
            /// <summary>
            /// Integer id on the Revit side; -1 means no id has been assigned yet, which is the
            /// state of every entry produced by GetDrivens until BuildSubelementsIds(main, old)
            /// numbers it.
            /// </summary>
            public int rvtSubId = -1;
            /// <summary>
            /// Id of the object whose drivens or features list yielded this subelement; for nested
            /// passive objects this is an intermediate object, not necessarily the main element.
            /// </summary>
            public Guid directParentId;
        }

        /// <summary>
        /// Main element id to its subelements. Update keeps the reverse map below in step, so every
        /// key inside one of these dictionaries should appear in _subelement2Main pointing back to
        /// that main.
        /// </summary>
        private Dictionary<Guid, IDictionary<Guid, SubelementInfo>> _main2Subelements = new Dictionary<Guid, IDictionary<Guid, SubelementInfo>>();
        /// <summary>
        /// Reverse index from subelement id to main element id, letting GetMainElement answer in a
        /// single lookup.
        /// </summary>
        private Dictionary<Guid, Guid> _subelement2Main = new Dictionary<Guid, Guid>();

        /// <summary>
        /// Splits the input into resolved main ids and unresolved inputs; several inputs that share
        /// one main collapse into a single entry of mainElements because it is a set.
        /// </summary>
        internal void GetMainElements(ISet<Guid> elements, out ISet<Guid> mainElements, out ISet<Guid> missingElements)
        {
            mainElements = new HashSet<Guid>();
            missingElements = new HashSet<Guid>();
            foreach (Guid id in elements)
            {
                Guid mainElt = GetMainElement(id);
                if (Guid.Empty != mainElt)
                    mainElements.Add(mainElt);
                else
                    missingElements.Add(id);
            }
        }

        /// <summary>
        /// Returns the element itself when it is a cached main, its main when it is a cached
        /// subelement, and Guid.Empty for Guid.Empty or any id not in the cache; nothing is loaded
        /// from the model here.
        /// </summary>
        internal Guid GetMainElement(Guid element)
        {
            Guid mainElt = Guid.Empty;
            if (Guid.Empty != element)
            {
                if (_main2Subelements.ContainsKey(element))
                    mainElt = element;
                else
                {
                    Guid id;
                    if (_subelement2Main.TryGetValue(element, out id))
                        mainElt = id;
                }
            }
            return mainElt;
        }

        /// <summary>
        /// Resolves the main element, then scans that main's subelements for a matching subId. The
        /// result is -1 when the id is unknown, when it names a main (a main is not listed among
        /// its own subelements), or when the id has not been numbered yet.
        /// </summary>
        internal int GetRvtSubelementId(Guid element)
        {
            int subelRvtId = -1;
            Guid mainElt = GetMainElement(element);
            IDictionary<Guid, SubelementInfo> subelsInfo = null;
            if (_main2Subelements.TryGetValue(mainElt, out subelsInfo))
            {
                foreach (SubelementInfo info in subelsInfo.Values)
                {
                    if (info.subId == element)
                    {
                        subelRvtId = info.rvtSubId;
                    }
                }
            }
            return subelRvtId;
        }

        /// <summary>
        /// Finds the root main element of any steel object, discards the cached group for that root
        /// and rebuilds it from the model. It returns the root id, or Guid.Empty when no hub
        /// exists, the object is missing or not user relevant, an exception occurs, or the rebuild
        /// fails.
        /// </summary>
        internal Guid IntegrateElement(Document doc, Guid element)
        {
            Guid mainId = Guid.Empty;
            SteelAttDocument hub = SteelModelManager.Instance.GetAttachments(doc);
            if (hub != null)
            {
                // The transaction is disposed at the end of the block, so the steel objects read
                // inside it are only used here.
                using (var readOnlyTran = new FabricationReadOnlyTransaction(doc)) // needed to read from RVT linked file
                {
                    try // in case the RVT link is broken
                    {
                        FilerObject fo = SteelModelManager.Instance.GetASObject(doc, element);
                        if (null != fo && SteelDwgServices.IsUserRelevantObject(fo))
                        {
                            ConstructionElement rootElt = fo as ConstructionElement;
                            bool continueEval = true;
                            bool ownerTaken = false;

                            // At most two passes run: the first climbs from the object, and a
                            // second runs only if the first stops on a connection object and the
                            // starting object is a feature.
                            while (continueEval)
                            {
                                // Climbs through driving passive objects and feature owners until
                                // it reaches an object that is neither, or a null owner, which
                                // leaves rootElt null and so yields no main id.
                                while (null != rootElt)
                                {
                                    // some subelement features may be driven by passive objects
                                    if (rootElt.HasDrivingPassiveConstructionObject)
                                        rootElt = rootElt.DrivingPassiveConstructionObject;
                                    else
                                    {
                                        FeatureObject fOb = rootElt as FeatureObject; // if the element is a feature it will need to be associated with its parent
                                        if (null != fOb)
                                            rootElt = fOb.GetOwner() as ConstructionElement;
                                        else
                                            break;
                                    }
                                }
                                continueEval = false;
                                // A connection object is not kept as the main; the starting
                                // feature is attached to its own owner instead, and that owner is
                                // climbed again.
                                if (rootElt is ConnectionConstructionObject)
                                {
                                    FeatureObject fOb = fo as FeatureObject; // if the element is a feature it will need to be associated with its parent
                                    if (null != fOb)
                                    {
                                        rootElt = fOb.GetOwner() as ConstructionElement;
                                        // On the first hit ownerTaken is false, so the loop
                                        // repeats once; a second hit still switches to the
                                        // feature's owner but stops there, which bounds the loop
                                        // to two passes.
                                        continueEval = !ownerTaken;
                                        ownerTaken = true;
                                    }
                                    else
                                        SCAssert.Assert(false, "What other that a feat can a concon drive?");
                                }
                            }

                            if (null != rootElt)
                                mainId = rootElt.GetUniqueId();
                        }
                    }
                    catch (Exception ex)
                    {
                        SCAssert.Assert(false, ex);
                    }
                }
            }
            if (Guid.Empty != mainId)
            {
                // Reset drops the whole cached group the root belongs to, both directions, so
                // BuildSubelementsIds sees it as unknown and does not bail out on the cache
                // lookup.
                Reset(mainId);
                if (!BuildSubelementsIds(doc, mainId))
                    mainId = Guid.Empty;
            }

            return mainId;
        }

        /// <summary>
        /// Builds and caches the subelement group of one main element from the steel model. It
        /// returns false and changes nothing when the id is empty, already cached, has no hub, or
        /// the object is not user relevant. Fresh entries carry rvtSubId -1.
        /// </summary>
        private bool BuildSubelementsIds(Document doc, Guid mainElement)
        {
            IDictionary<Guid, SubelementInfo> drivens = new Dictionary<Guid, SubelementInfo>();
            bool bIntegrationOK = false;
            // The TryGetValue replaces the initial dictionary, so a new one is created on the next
            // line before collecting drivens.
            if (Guid.Empty != mainElement && !_main2Subelements.TryGetValue(mainElement, out drivens))
            {
                drivens = new Dictionary<Guid, SubelementInfo>();
                SteelAttDocument hub = SteelModelManager.Instance.GetAttachments(doc);
                if (hub != null)
                {
                    using (var readOnlyTran = new FabricationReadOnlyTransaction(doc)) // needed to read from RVT linked file
                    {
                        try // in case the RVT link is broken
                        {
                            FilerObject fo = SteelModelManager.Instance.GetASObject(doc, mainElement);
                            if (SteelDwgServices.IsUserRelevantObject(fo))
                            {
                                bIntegrationOK = true;
                                ConstructionElement parentElement = fo as ConstructionElement;
                                if (null != parentElement && parentElement.HasDrivingPassiveConstructionObject)
                                    throw new ArgumentException("You should not ask for the subelements of a subelement");
                                Guid foundMain;
                                // The id is still recorded as a subelement of another main. If
                                // that main's object still exists the request is refused by the
                                // exception; if it no longer exists, its stale group is removed
                                // from both maps before this id is made a main.
                                if (_subelement2Main.TryGetValue(mainElement, out foundMain))
                                {
                                    FilerObject checkMain = SteelModelManager.Instance.GetASObject(doc, foundMain);
                                    if (null != checkMain)
                                        throw new ArgumentException("You should not ask for the subelements of a subelement");
                                    IDictionary<Guid, SubelementInfo> assumedSubelements;
                                    if (_main2Subelements.TryGetValue(foundMain, out assumedSubelements))
                                    {
                                        foreach (KeyValuePair<Guid, SubelementInfo> subElt in assumedSubelements)
                                            _subelement2Main.Remove(subElt.Key);

                                        _main2Subelements.Remove(foundMain);
                                    }
                                    else
                                        SCAssert.Assert(false, "Inconsistent subelements info");
                                }

                                // Fills drivens recursively; the ref dictionary is shared across
                                // all recursion levels, so one flat group is produced for the
                                // whole tree under the main.
                                GetDrivens(fo, ref drivens);
                            }
                        }
                        catch (Exception ex)
                        {
                            SCAssert.Assert(false, ex);
                        }
                    }
                }
                if (bIntegrationOK)
                    Update(mainElement, drivens);
            }
            return bIntegrationOK;
        }

        /// <summary>
        /// Returns the cached subelements of a main, loading and caching the stored subelement data
        /// on a cache miss. It never returns null: a subelement id, a missing object or an
        /// exception yields an empty dictionary, and such an empty result is not cached.
        /// </summary>
        internal IDictionary<Guid, SubelementInfo> GetSubelementsIds(Document doc, Guid mainElement)
        {
            IDictionary<Guid, SubelementInfo> subelements = null;
            if (Guid.Empty != mainElement)
                _main2Subelements.TryGetValue(mainElement, out subelements);

            if (subelements == null)
            {
                // A cached subelement is not loaded as a main, which would register it in both
                // maps at once.
                if (_subelement2Main.ContainsKey(mainElement))
                    SCAssert.Assert(false, "Should not ask for a subelement of a subelement");
                else
                {
                    SteelAttDocument hub = SteelModelManager.Instance.GetAttachments(doc);
                    if (hub != null)
                    {
                        using (var readOnlyTran = new FabricationReadOnlyTransaction(doc)) // needed to read from RVT linked file
                        {
                            try // in case the RVT link is broken
                            {
                                FilerObject fo = SteelModelManager.Instance.GetASObject(doc, mainElement);
                                if (null != fo)
                                {
                                    IDictionary<Guid, SubelementInfo> subsIds = AsyncRvtDataSerializer.LoadSubelementsData(fo);
                                    // Copies each loaded entry into a new SubelementInfo, so the
                                    // cache holds its own instances, which BuildSubelementsIds
                                    // later updates in place.
                                    subelements = new Dictionary<Guid, SubelementInfo>();
                                    foreach (KeyValuePair<Guid, SubelementInfo> subid in subsIds)
                                    {
                                        SubelementInfo info = new SubelementInfo
                                        {
                                            subId = subid.Key,
                                            rvtSubId = subid.Value.rvtSubId,
                                            directParentId = subid.Value.directParentId
                                        };
                                        subelements.Add(subid.Key, info);
                                    }
                                    Update(mainElement, subelements);
                                }
                            }
                            catch (Exception ex)
                            {
                                SCAssert.Assert(false, ex);
                            }
                        }
                    }
                }
            }

            if (subelements == null)
                subelements = new Dictionary<Guid, SubelementInfo>();

            return subelements;
        }

        /// <summary>
        /// Recursively adds to drivens every user-relevant object driven by a passive construction
        /// object, and every feature of an atomic element that is not driven by an auto
        /// construction object. Other object kinds add nothing.
        /// </summary>
        private void GetDrivens(FilerObject fo, ref IDictionary<Guid, SubelementInfo> drivens)
        {
            if (fo == null)
                return;

            // Every entry found at this level records this object as its direct parent, so nested
            // levels record their own intermediate parents.
            Guid parentId = fo.GetUniqueId();
            // subelements of a passive con object - we'll need the dependencies to deal with boosters behind feature
            if (fo is PassiveConstructionObject)
            {
                PassiveConstructionObject passCon = fo as PassiveConstructionObject;
                if (null != passCon)
                {
                    foreach (ObjectId driven in passCon.Drivens)
                    {
                        var drivingObject = DatabaseManager.Open(driven);
                        // Only objects whose type passes the Revit user-relevant filter are
                        // recorded or descended into; others are skipped along with everything
                        // they drive.
                        if (drivingObject != null && SteelDwgServices.GetFilterForRvtUserRelevantObjects().Filter(drivingObject.Type()) != FilerObject.eObjectType.kNone)
                        {
                            Guid drivenElt = drivingObject.GetUniqueId();
                            if (Guid.Empty != drivenElt)
                            {
                                SubelementInfo existingInfo;
                                // A subelement reached twice should come from the same parent; the
                                // assert checks that, and the new entry then overwrites the old
                                // one either way.
                                if (drivens.TryGetValue(drivenElt, out existingInfo))
                                    SCAssert.Assert(existingInfo.directParentId == parentId, "Inconsistent duplicated subelement");
                                drivens[drivenElt] = new SubelementInfo
                                {
                                    subId = drivenElt,
                                    directParentId = parentId
                                };
                            }
                            else
                            {
                                SCAssert.Assert(false, "Unexpected element returned in driven");
                            }
                            // Recursion stops only when both this object and the driven object are
                            // user auto construction objects; for example a plain driven object
                            // under a user auto object is still descended into.
                            if (!(drivingObject is UserAutoConstructionObject) || !(passCon is UserAutoConstructionObject))
                                // in this case, the subelements of this structure have been computed previously ; going deeper will recreate and erase previous ids
                                GetDrivens(drivingObject, ref drivens);
                        }
                    }
                }
            }
            // subelements of an atom element - since it does not drive anything, a simple iteration in its features will do the job
            else if (fo is AtomicElement)
            {
                AtomicElement mainElt = fo as AtomicElement;
                if (null != mainElt)
                {
                    // Features are read without descending further, since an atomic element drives
                    // nothing else.
                    IEnumerable<ObjectId> feats = mainElt.GetFeatures(false);
                    foreach (ObjectId feat in feats)
                    {
                        FeatureObject feato = DatabaseManager.Open(feat) as FeatureObject;
                        if (feato != null)
                        {
                            // A feature whose driving passive object is an auto construction
                            // object is left out here; it is reached through that object's drivens
                            // instead.
                            AutoConstructionObject drivenByPassObj = feato.DrivingPassiveConstructionObject as AutoConstructionObject;
                            if (drivenByPassObj == null) // feature not driven by autoconstruction obj - no subelement
                            {
                                Guid drivenElt = feato.GetUniqueId();
                                if (Guid.Empty != drivenElt)
                                {
                                    SubelementInfo existingInfo;
                                    if (drivens.TryGetValue(drivenElt, out existingInfo))
                                        SCAssert.Assert(existingInfo.directParentId == parentId, "Inconsistent duplicated subelement");
                                    drivens[drivenElt] = new SubelementInfo
                                    {
                                        subId = drivenElt,
                                        directParentId = parentId
                                    };
                                }
                                else
                                {
                                    SCAssert.Assert(false, "Unexpected element returned in driven");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the main's entry with the given dictionary and points each subelement back to
        /// the main. Reverse entries of subelements from an earlier group that are absent from the
        /// new one are not removed here; callers run Reset first for that.
        /// </summary>
        private void Update(Guid mainElement, IDictionary<Guid, SubelementInfo> subelements)
        {
            if (Guid.Empty != mainElement)
            {
                _main2Subelements[mainElement] = subelements;
                foreach (KeyValuePair<Guid, SubelementInfo> subel in subelements)
                {
                    // A subelement that is also cached as a main breaks the one-main-per-id rule,
                    // which the assert reports; the mapping is still written.
                    if (_main2Subelements.ContainsKey(subel.Key))
                        SCAssert.Assert(false, "Subelements of current element are recorded as main elements as well");
                    _subelement2Main[subel.Key] = mainElement;
                }
            }
        }

        /// <summary>
        /// Drops an element's whole group from both maps. Passing a subelement removes its main's
        /// entire group as well, not only that one entry. An unknown id changes nothing.
        /// </summary>
        internal void Reset(Guid element)
        {
            IDictionary<Guid, SubelementInfo> subelements = null;
            if (_main2Subelements.TryGetValue(element, out subelements)) // it is a main element
            {
                _main2Subelements.Remove(element);
            }
            else
            {
                Guid main;
                if (_subelement2Main.TryGetValue(element, out main))
                {
                    _subelement2Main.Remove(element);
                    // Fetches the main's dictionary so that all of its subelements, not just this
                    // one, lose their reverse entries below.
                    if (_main2Subelements.TryGetValue(main, out subelements))
                        _main2Subelements.Remove(main);
                }
            }
            if (subelements != null)
            {
                foreach (Guid subelementId in subelements.Keys)
                {
                    _subelement2Main.Remove(subelementId);
                }
            }
        }

        /// <summary>
        /// Each id is reset on its own, so several ids from one group simply find it already
        /// removed after the first.
        /// </summary>
        internal void Reset(IEnumerable<Guid> elements)
        {
            foreach (Guid id in elements)
            {
                Reset(id);
            }
        }

        /// <summary>
        /// Empties both maps; later lookups return Guid.Empty or -1 until groups are integrated or
        /// loaded again.
        /// </summary>
        internal void ResetAll()
        {
            _main2Subelements.Clear();
            _subelement2Main.Clear();
        }

        /// <summary>
        /// Rebuilds groups for the given ids from the model and then renumbers their subelements
        /// against the stored data. Nothing past the Reset runs without a hub and a Revit link,
        /// leaving those ids uncached.
        /// </summary>
        internal void Rebuild(Document doc, HashSet<Guid> idsToReview)
        {
            Reset(idsToReview);
            SteelAttDocument hub = SteelModelManager.Instance.GetAttachments(doc);
            if (hub != null)
            {
                RvtExtLink link = hub.RevitLink;
                if (link != null)
                {
                    // recreate subelements info only for ids that are still main elements ; others have been or will be rebuilt anyway
                    foreach (Guid elemId in idsToReview)
                    {
                        // An id that is a subelement registers its main instead, so its own id
                        // does not become a main key.
                        IntegrateElement(doc, elemId);
                    }
                    // After integration, only ids that are now main keys get their subelements
                    // numbered.
                    IEnumerable<Guid> mainIds = idsToReview.Intersect(_main2Subelements.Keys);
                    foreach (Guid mainId in mainIds)
                    {
                        using (var readOnlyTran = new FabricationReadOnlyTransaction(doc)) // needed to read from RVT linked file
                        {
                            try // in case the RVT link is broken
                            {
                                FilerObject fo = SteelModelManager.Instance.GetASObject(doc, mainId);
                                if (null != fo)
                                {
                                    IDictionary<Guid, SubelementInfo> subsIds = AsyncRvtDataSerializer.LoadSubelementsData(fo);
                                    // The returned dictionary is discarded; the numbering still
                                    // lands in the cache because the method writes rvtSubId onto
                                    // the cached SubelementInfo objects themselves.
                                    BuildSubelementsIds(mainId, subsIds);
                                }
                            }
                            catch (Exception ex)
                            {
                                SCAssert.Assert(false, ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the cached subelements of main, keeping each id found in oldDictionary and
        /// giving new ones ids above the old maximum. Example: old A=3, B=7 and cached A, B, C
        /// gives A=3, B=7, C=8. With no old data the ids run 1, 2, 3 in dictionary order.
        /// </summary>
        internal IDictionary<Guid, SubelementInfo> BuildSubelementsIds(Guid main, IDictionary<Guid, SubelementInfo> oldDictionary)
        {
            IDictionary<Guid, SubelementInfo> subelementsIds = new Dictionary<Guid, SubelementInfo>();
            // Starts at zero, so when old entries are all -1 or absent the first new id is 1.
            int maxId = 0;

            if (oldDictionary != null)
            {
                foreach (SubelementInfo subInf in oldDictionary.Values)
                {
                    if (maxId < subInf.rvtSubId)
                        maxId = subInf.rvtSubId;
                }
            }

            IDictionary<Guid, SubelementInfo> subelements = null;
            // An uncached main gets an empty result and only an assert; nothing is numbered.
            if (_main2Subelements.TryGetValue(main, out subelements))
            {
                foreach (SubelementInfo subel in subelements.Values)
                {
                    SubelementInfo oldInfo = null;
                    if (oldDictionary == null)
                        subel.rvtSubId = ++maxId;
                    else
                    {
                        Guid subelementId = subel.subId;
                        if (oldDictionary.TryGetValue(subelementId, out oldInfo))
                            subel.rvtSubId = oldInfo.rvtSubId;
                        else
                            subel.rvtSubId = ++maxId;
                    }
                    // The returned dictionary holds the same instances as the cache, so later
                    // edits through either one show up in both.
                    subelementsIds[subel.subId] = subel;
                }
            }
            else
                SCAssert.Assert(false, "Computing subelements info for unknown main element");
            return subelementsIds;
        }
    }
}
