/*
 * Collects the id maps from a Revit copy-paste of steel elements and uses them to rewrite the
 * pasted elements' steel unique ids and material references in the target document. Before the
 * copy, the two Init methods record the source element guids and the material UniqueIds. During
 * the paste, RegisterPastedElement and RegisterPastedMaterial record original-to-pasted Revit ids,
 * and InitCopyHandle2PasteHandle stores the copy-to-target guid map. RemapExtObjectIdForPastedElem
 * joins these maps, and AfterReplaceDummyParents then calls ClosePasteDbUtil to clear the
 * paste-side maps. OnRemoveCutting and DeregisterDatabase tear down the temporary clipboard
 * database held in CopyDb, switching the working database and then restoring the document's
 * current one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Linq;

using Asdk = Autodesk.AdvanceSteel;
using ASDokMan = Autodesk.AdvanceSteel.DocumentManagement;
using ASMGeo = Autodesk.AdvanceSteel.Modelling;
using ASProF = Autodesk.AdvanceSteel.Profiles;
using ASTRes = Autodesk.AdvanceSteel.Runtime;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.AdvanceSteel.DocumentManagement;
using ARDB = Autodesk.Revit.DB;

using Autodesk.AdvanceSteel.ConstructionTypes;
using View = Autodesk.Connection.Visual.View;
using Autodesk.SteelConnections.DataLayer.AbstractDatabase;
using Autodesk.SteelDBLib.DBUtils;
using Autodesk.SteelConnections.DataLayer.SteelDatabase;
using Autodesk.SteelConnectionsRevitMapping.SteelConnections;
using Autodesk.AdvanceSteel.ElementInformation;

using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.ServicesConnection;
using VisualForm = Autodesk.Connection.Visual.Form;
using Autodesk.AdvanceSteel.Runtime;

using Autodesk.SteelDBLib.Optimization;
using Autodesk.AdvanceSteel.Profiles;
using Autodesk.Revit.DB.Structure;
using Autodesk.AdvanceSteel.Appfw;

using Autodesk.AdvanceSteel.CADAccess;
using ASTDeveloperKit = Autodesk.AdvanceSteel.Runtime.DeveloperKit;
using ASTDevKitServices = Autodesk.AdvanceSteel.Runtime.DeveloperKit.Services;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.SteelConnectionsRevitMapping.SteelConnectionsMapping;

namespace Autodesk.SteelConnectionsDB
{
    // =================================================================================================
    // Data holder class during copy-paste operation.
    // It will be registered in paste context and destroyed by CopyPasteContext.
    // -------------------------------------------------------------------------------------------------
    internal class CopyPasteDataEx
    {
        /// <summary>
        /// Source Revit element id to steel guid, filled by InitOrigId2OrigHandle.
        /// RemapExtObjectIdForPastedElem joins it with _origRevitId2PastedRevitId on the element id
        /// and with _copy2TargetMap on the guid.
        /// </summary>
        private Dictionary<ARDB.ElementId, System.Guid> _rvtOrigId2OrigUid       = new Dictionary<ARDB.ElementId, Guid>();
        /// <summary>
        /// Source material element id to its Revit UniqueId. OnRemoveCutting clears it, but
        /// ClosePasteDbUtil does not, so it outlives a single paste.
        /// </summary>
        private Dictionary<ARDB.ElementId, string> _rvtOrigMatId2OrigUniqueId = new Dictionary<ARDB.ElementId, string>();

        /// <summary>
        /// Set from outside. AfterReplaceDummyParents acts only while this is non-null, and
        /// ClosePasteDbUtil resets it to null.
        /// </summary>
        public PasteDbUtl PasteUtil { get; set; }

        /// <summary>
        /// Original to pasted Revit element ids. GetPastedElemIds returns its values.
        /// </summary>
        private Dictionary<ARDB.ElementId, ARDB.ElementId> _origRevitId2PastedRevitId = new Dictionary<ARDB.ElementId, ARDB.ElementId>();

        /// <summary>
        /// Temporary clipboard database. While it is null, both teardown methods skip all database
        /// work.
        /// </summary>
        private AutoCAD.DatabaseServices.Database _copyDb;

        private Dictionary<ARDB.ElementId, ARDB.ElementId> _origRevitMatId2PastedRevitMatId = new Dictionary<ARDB.ElementId, ARDB.ElementId>();
       
        /// <summary>
        /// Guid in the copied data to guid in the target document. InitCopyHandle2PasteHandle
        /// replaces the whole instance.
        /// </summary>
        private Dictionary<Guid, Guid> _copy2TargetMap = new Dictionary<Guid, Guid>();

        public AutoCAD.DatabaseServices.Database CopyDb
        {
            get => _copyDb;
            set => _copyDb = value;
        }

        /// <summary>
        /// Returns the field itself, so callers see later edits. A reference taken before
        /// InitCopyHandle2PasteHandle still points to the replaced dictionary.
        /// </summary>
        internal Dictionary<Guid, Guid> CopyPasteUidsMap { get { return _copy2TargetMap; } }

        // ------------------------------------------------------------------------------------------
        public void RegisterPastedElement(ARDB.ElementId originalId, ARDB.ElementId pastedId)
        {
            // The indexer overwrites instead of throwing, so when an original id is registered
            // twice, the last pasted id wins.
            _origRevitId2PastedRevitId[originalId] = pastedId;
        }

        // ------------------------------------------------------------------------------------------
        public void RegisterPastedMaterial(ARDB.ElementId originalId, ARDB.ElementId pastedId)
        {
            _origRevitMatId2PastedRevitMatId[originalId] = pastedId;
        }

        // ------------------------------------------------------------------------------------------
        public void InitOrigId2OrigHandle(ARDB.Document sourceDoc, IList<ARDB.ElementId> copiedElems)
        {
            // Without steel attachments on the source document, the map is left as it is.
            SteelAttDocument steelAttDoc = SteelModelManager.Instance.GetAttachments(sourceDoc);
            if (null != steelAttDoc)
            {
                // Expects a fresh map, so entries from an earlier copy must first be cleared by
                // OnRemoveCutting.
                SCAssert.Assert(_rvtOrigId2OrigUid.Count() == 0, "_rvtOrigId2OrigHandle map should be empty!");

                foreach (var eid in copiedElems)
                {
                    // Entries whose guid equals Guid.Empty are skipped later in
                    // RemapExtObjectIdForPastedElem.
                    _rvtOrigId2OrigUid[eid] = steelAttDoc.RevitLink.GetExtUniqueId(eid);
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        public void InitOrigMatId2OrigUniqueId(ARDB.Document sourceDoc, IList<ARDB.ElementId> copiedElems)
        {
            SteelAttDocument steelAttDoc = SteelModelManager.Instance.GetAttachments(sourceDoc);

            if (null != steelAttDoc)
            {
                SCAssert.Assert(_rvtOrigMatId2OrigUniqueId.Count() == 0, "_rvtOrigMatId2OrigUniqueId map should be empty!");

                foreach (var eid in copiedElems)
                {
                    var elem = sourceDoc.GetElement(eid);
                    // Ids that no longer resolve in the source document are left out of the map.
                    if (null != elem)
                    {
                        _rvtOrigMatId2OrigUniqueId[eid] = elem.UniqueId;
                    }
                }
            }
        }
        // ------------------------------------------------------------------------------------------
        // Init from _TransientMappingChange event handler
        public void InitCopyHandle2PasteHandle(IdMappingEventArgs args)
        {
            // Dummy beams / plates are added to the source elements when DynamoModel command is called.
            // These dummy elements add extra entries to the uid mapping map...
            _copy2TargetMap = new Dictionary<Guid, Guid>(args.UidMapping);
        }

        // ------------------------------------------------------------------------------------------
        // Get the list of ElementIds for the pasted root elements
        public List<ARDB.ElementId> GetPastedElemIds()
        {
            // Builds a new list on each call, in the dictionary's enumeration order.
            return _origRevitId2PastedRevitId.Values.ToList();
        }

        // ------------------------------------------------------------------------------------------
        //  AdvanceSteel: Deregister database (destroy) including all documents from current context
        internal void DeregisterDatabase()
        {
            // No clipboard database was created, so there is nothing to deregister.
            if (null == _copyDb)
            {
                return;
            }

            using (ASDokMan.Document asDocument = ASDokMan.DocumentManager.GetCurrentDocument())
            {
                SCAssert.Assert(null != asDocument, "Invalid document!");
                // Saved so the finally block can restore it whatever happens in between.
                ASDokMan.OpenDatabase asOrigDb = asDocument.CurrentDatabase;
                bool bResult = false;
                try
                {
                    // Makes the clipboard the working database, so the next GetCurrentDatabase
                    // call refers to it.
                    AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = _copyDb;

                    Asdk.CADLink.Database.Database clipboard = ASDokMan.DocumentManager.GetCurrentDatabase();
                    SCAssert.Assert(clipboard != null, "Invalid clipboard!");

                    // find asOpenDatabase wrapper for our native clipboard database
                    // during paste process we create a second asOpenDatabase wrapper around 
                    // the created output database. We must remove this one too.
                    ASDokMan.OpenDatabase asClipboardDb = null;
                    foreach (ASDokMan.OpenDatabase asDb in asDocument.Databases)
                    {
                        // Wrappers are separate objects around the same native database, so the
                        // match compares the Internal handles rather than the wrapper references.
                        if (asDb != null && asDb.CADDatabase != null && clipboard.Internal == asDb.CADDatabase.Internal)
                        {
                            asClipboardDb = asDb;
                            break;
                        }
                    }

                    if (asClipboardDb != null)
                    {
                        // If no wrapper matched, bResult stays false and the assertion in finally
                        // reports it.
                        ASDokMan.DocumentManager.DestroyDatabase(asClipboardDb.CADDatabase);
                        bResult = true;
                    }
                }
                catch (System.Exception)
                {
                    // The exception is swallowed, and its only trace is the failed assertion
                    // below.
                    bResult = false;
                }
                finally
                {
                    // restore current database
                    SCAssert.Assert(bResult, "Cannot deregister temporary clipboard database !");
                    asDocument.CurrentDatabase = asOrigDb;
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        // Destroy cutting stored in clipboard. The _copyDb is created at the cut operation if
        // AdvanceSteel runtime has its own clipboard (depends on active customer).
        // ------------------------------------------------------------------------------------------

        public void OnRemoveCutting()
        {
            // With no clipboard database, only the source maps are cleared below.
            if (_copyDb != null)
            {
                using (ASDokMan.Document asDocument = ASDokMan.DocumentManager.GetCurrentDocument())
                {
                    if (asDocument != null)
                    {
                        ASDokMan.OpenDatabase asOrigDb = asDocument.CurrentDatabase;

                        try
                        {
                            AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = _copyDb;

                            Asdk.CADLink.Database.Database clipboard = ASDokMan.DocumentManager.GetCurrentDatabase();
                            if (clipboard != null)
                            {
                                // The clipboard's input is closed before the database is
                                // destroyed.
                                clipboard.CloseInput(true);
                                ASDokMan.DocumentManager.DestroyDatabase(clipboard);
                            }
                        }
                        catch (System.Exception e)
                        {
                            // Failures are reported through the assertion only, and the teardown
                            // then carries on.
                            SCAssert.Assert(false, e);
                        }
                        finally
                        {
                            // Restore original database
                            if (asOrigDb != null)
                            {
                                asDocument.CurrentDatabase = asOrigDb;
                            }
                        }
                    }
                }
            }

            // remove all registered cuts
            _rvtOrigId2OrigUid.Clear();
            // Only the source-side maps are cleared here. The paste-side maps are cleared in
            // ClosePasteDbUtil.
            _rvtOrigMatId2OrigUniqueId.Clear();
            if (_copyDb != null)
            {
                // Setting the field to null after disposing makes a second call skip the database
                // work.
                _copyDb.Dispose();
                _copyDb = null;
            }
        }
        // ------------------------------------------------------------------------------------------
        // Assign new OrigIds and new origUids to the pasted Revit elements and update the associated DB 
        // entries with the new guids.
        public void RemapExtObjectIdForPastedElem(ARDB.Document targetDoc)
        {
            // Without steel attachments on the target document, neither materials nor element ids
            // are remapped.
            SteelAttDocument steelAttDoc = SteelModelManager.Instance.GetAttachments(targetDoc);
            if (null != steelAttDoc)
            {
                // fix old materials uids only from entities - relations are processed later
                if (_rvtOrigMatId2OrigUniqueId.Count > 0)
                {
                    // Maps an old material UniqueId to the one used in the target. For example,
                    // source material "A" pasted as a new material "B" gives the entry A→B.
                    Dictionary<string, string> oldMatIdToNewMatIdMap = new Dictionary<string, string>();
                    foreach (var pair in _origRevitMatId2PastedRevitMatId)
                    {
                        // Only materials that were captured at copy time are remapped. Original
                        // element ids are unique and each has its own UniqueId, so Add cannot hit
                        // a duplicate key in this loop.
                        if (_rvtOrigMatId2OrigUniqueId.ContainsKey(pair.Key))
                        {
                            ARDB.Material pasteRvtMaterial = targetDoc.GetElement(pair.Value) as ARDB.Material;
                            SCAssert.Assert(pasteRvtMaterial != null, "Material lost during copy/paste!");
                            if (pasteRvtMaterial != null)
                            {
                                // Registers the pasted material with the steel properties of the
                                // target document before any entity points to it.
                                SteelElementProperties.RegisterMaterial(targetDoc, pair.Value, pasteRvtMaterial.UniqueId);

                                //old to new (origUniqueId -> pastedMaterialUniqueId)
                                string oldId = _rvtOrigMatId2OrigUniqueId[pair.Key];
                                oldMatIdToNewMatIdMap.Add(oldId, pasteRvtMaterial.UniqueId);
                            }
                        }
                    }

                    //replace entity materials
                    foreach (var idsPair in _copy2TargetMap)
                    {
                        // Only target guids are used, and each one is resolved to the steel object
                        // pasted in the target document.
                        Guid pastedUniqueId = idsPair.Value;
                        AtomicElement entity = SteelModelManager.Instance.GetASObject(targetDoc, pastedUniqueId) as AtomicElement;
                        if (entity != null)
                        {
                            string matUniqueId = entity.Material;
                            if (oldMatIdToNewMatIdMap.ContainsKey(matUniqueId))
                            {
                                string newMatUniqueId = oldMatIdToNewMatIdMap[matUniqueId];
                                if (newMatUniqueId != matUniqueId) //if they are same skip it, this will happen if copy was in the same document
                                {
                                    entity.Material = newMatUniqueId;
                                }
                            }
                            else
                            {
                                // The material is not in the map, so it is looked up by UniqueId
                                // in the target document. If it already exists there, it is
                                // registered when still unknown.
                                ARDB.Material pasteRvtMaterial = targetDoc.GetElement(matUniqueId) as ARDB.Material;
                                if (pasteRvtMaterial != null)
                                {
                                    ElementId pastedMaterialId = SteelElementProperties.GetRevitMaterialId(targetDoc, matUniqueId);
                                    if (pastedMaterialId == ElementId.InvalidElementId)
                                    {
                                        SteelElementProperties.RegisterMaterial(targetDoc, pasteRvtMaterial.Id, pasteRvtMaterial.UniqueId);
                                    }
                                    // The identity entry means later entities with the same
                                    // material take the map branch and skip the write, because old
                                    // and new are equal. Add is safe because ContainsKey was
                                    // false.
                                    oldMatIdToNewMatIdMap.Add(matUniqueId, matUniqueId);
                                }
                            }
                        }
                    }
                }

                // For each pasted element, its steel guid is translated through two maps. For
                // example, source id 100 gives guid G1 from _rvtOrigId2OrigUid, 100 was pasted as
                // id 200, and _copy2TargetMap maps G1 to G2, so element 200 gets UniqueID G2.
                foreach (var pair in _origRevitId2PastedRevitId)
                {
                    System.Guid origUniqueId;
                    // When the key is missing, TryGetValue leaves Guid.Empty, so elements not
                    // captured at copy time are skipped.
                    _rvtOrigId2OrigUid.TryGetValue(pair.Key, out origUniqueId);

                    if (System.Guid.Empty != origUniqueId)
                    {
                        Guid pastedUniqueId = System.Guid.Empty;
                        if (_copy2TargetMap.TryGetValue(origUniqueId, out pastedUniqueId))
                        {
                            // We are modifying a Pasted document without initializing an attachments holder. 
                            var elem = targetDoc.GetElement(pair.Value);
                            if (elem != null)
                            {
                                SteelElementProperties steelElementProps = SteelElementProperties.GetSteelElementProperties(elem);
                                if (steelElementProps != null)
                                {
                                    // The element's own guid is set first, then the guids it
                                    // references are translated through the same copy-to-target
                                    // map.
                                    steelElementProps.UniqueID = pastedUniqueId;
                                    steelElementProps.UpdateExternalUniqueIdsAfterPaste(_copy2TargetMap);
                                }
                            }
                            else
                            {
                                // Reached only when elem is null, so this assertion always fires.
                                SCAssert.Assert(elem != null, "Cannot open the pasted Revit element !");
                            }

                        }
                        else
                        {
                            SCAssert.Assert(false, "Could not find a corresponding paste id for the input copy id !");
                        }
                    }
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        public void AfterReplaceDummyParents(ARDB.Document targetDoc)
        {
            // When PasteUtil is unset, ClosePasteDbUtil is not called either, and the paste maps
            // are kept.
            if (PasteUtil != null)
            {
                try
                {
                    PasteUtil.AfterReplaceDummyParents(targetDoc);

                    // Reached only if the parent replacement did not throw. After an exception,
                    // PasteUtil and the maps stay as they were.
                    ClosePasteDbUtil(targetDoc);
                }
                catch (System.Exception e)
                {
                    SCAssert.Assert(false, "Replace Dummy Parent error: " + e.Message);
                }
            }
        }

        // ------------------------------------------------------------------------------------------
        public void ClosePasteDbUtil(ARDB.Document targetDoc)
        {
            PasteUtil = null;

            // delayed clear of the maps after parent replacement is done
            _origRevitId2PastedRevitId.Clear();
            _origRevitMatId2PastedRevitMatId.Clear();
            // The maps are cleared only after the parent replacement, because
            // RemapExtObjectIdForPastedElem and the replacement read them. The source-side maps
            // wait for OnRemoveCutting.
            _copy2TargetMap.Clear();
        }
    }
}
