/*
 * Two audit checks for a Revit document that holds steel fabrication data. CheckCurrentModel
 * counts the Advance Steel objects in the attached dwg data and compares that count with the
 * relevant Revit elements; if the counts match, it maps each object handle back to a Revit element
 * or subelement. CheckCustomConnections restores each custom connection type's template dwg into a
 * temp file and renames its user-defined connection to the type's family name when the two differ.
 * It then stores the rewritten template back on the type and commits the Revit transaction only if
 * at least one type changed. Both checks turn any exception into eNotOk and an assertion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Media.TextFormatting;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Steel;
using Autodesk.Revit.DB.Structure;
using Autodesk.SteelConnectionsDB.Utils;
using Document = Autodesk.Revit.DB.Document;

namespace Autodesk.SteelConnectionsDB
{
    static class AuditHelper
    {
        /// <summary>
        /// returns eAuditCheckResult.eOk - if the number of Revit elements (steel connection and members) 
        /// matches the object counts in dwg file
        /// </summary>
        internal static eAuditCheckResult CheckCurrentModel(Document doc)
        {
            // This initial value survives only when the document has no attachments.
            eAuditCheckResult auditRes = eAuditCheckResult.eNoFabricationFound;

            try
            {
                var attach = SteelModelManager.Instance.GetAttachments(doc);
                if (attach != null)
                {
                    // eOk is set before the task check, so a document with a steel task in
                    // progress skips the audit and still reports eOk.
                    auditRes = eAuditCheckResult.eOk;
                    if (SteelModelUtilities.IsAnyTaskInProgress(doc, true))
                        return auditRes;   

                    Stopwatch watch = null;
                    watch = Stopwatch.StartNew();

                    // No task is running at this point, so secondary task data must not exist.
                    SCAssert.Assert(!Autodesk.Revit.DB.Steel.SteelModelManager.GetInstance()
                            .IsAnySteelTaskSecondaryData(doc),
                        "Audit: Found SteelTaskSecondaryData in Revit model when there's no steel task in progress!");

                    var rvtToDwg = attach.RevitLink;
                    // The element queries and handle lookups below run inside a read-only
                    // fabrication transaction.
                    using (new FabricationReadOnlyTransaction(doc))
                    {
                        var filter = SteelDwgServices.GetFilterForRvtUserRelevantObjects();
                        var lASIds = ElementSelection.GetASElements(doc, filter, true);

                        int asObjsCount = lASIds.Count();
                        int revitElemsCount = ElementSelection.GetNumberOfRelevantRevitElements(doc, true);

                        // check the count
                        if (asObjsCount != revitElemsCount)
                        {
                            // A count mismatch, for example 120 objects in the dwg against 118
                            // Revit elements, marks the audit failed, and the per-handle walk
                            // below is skipped.
                            auditRes = eAuditCheckResult.eNotOk;
                            SCAssert.Assert(false,
                                "Audit: The relevant number of revit elements (" + revitElemsCount.ToString()
                                                                                 + ") differs from the number of objects (" +
                                                                                 asObjsCount.ToString() + ") in dwg!");
                        }

                        if (auditRes == eAuditCheckResult.eOk)
                        {
                            // for each as handle, get the id of the Revit element and the subelement - assert if not found
                            foreach (ObjectId asId in lASIds)
                            {
                                // The loop stops at the first handle without a counterpart; one
                                // failure is enough to decide the result.
                                if (auditRes == eAuditCheckResult.eNotOk)
                                    break;

                                // A handle that maps to a valid element id must resolve to an
                                // element; an invalid id means the handle may belong to a
                                // subelement instead, which is looked up from the handle.
                                var rvtId = rvtToDwg.GetRevitId(asId.Handle);
                                if (ElementId.InvalidElementId != rvtId)
                                {
                                    var rvtElem = doc.GetElement(rvtId);
                                    if (null == rvtElem)
                                    {
                                        auditRes = eAuditCheckResult.eNotOk;
                                        SCAssert.Assert(false,
                                            "This AS object id doesn't have a RVT element counterpart!!!");
                                    }
                                }
                                else
                                {
                                    var rvtSubelem = SteelModelUtilities.GetRvtSubelementFromASObjHandle(doc, asId.Handle);
                                    if ( null == rvtSubelem )
                                    {
                                        auditRes = eAuditCheckResult.eNotOk;
                                        SCAssert.Assert(false, "This AS object id doesn't have a RVT subelement counterpart!!!");
                                   }
                                }
                        }
                    }
                }

                // The audit time is written to the journal whether the audit passed or failed.
                watch.Stop();
                    ApplicationUtilities.WriteJournalComment(string.Format("Cyborg: Audit time: {0} milliseconds", watch.ElapsedMilliseconds), true);
               }
            }
            catch (Exception e)
            {
                // Any exception during the audit counts as a failed audit.
                auditRes = eAuditCheckResult.eNotOk;
                SCAssert.Assert(false, e);
            }
            return auditRes;
        }

        /// <summary>
        /// Without a selection, every structural connection in the document is considered. The
        /// result is eNoFabricationFound when a task is in progress, when there are no attachments
        /// or when no custom types are found; eOk when types exist and none needed renaming; and
        /// eNotOk when at least one template was renamed or an exception occurred. nUpdated counts
        /// the types whose template data was rewritten and is reset to 0 on exception.
        /// </summary>
        internal static eAuditCheckResult CheckCustomConnections(Document doc, ICollection<ElementId> selectedElements, out int nUpdated)
        {
            eAuditCheckResult auditRes = eAuditCheckResult.eNoFabricationFound;

            nUpdated = 0;
            try
            {
                var attach = SteelModelManager.Instance.GetAttachments(doc);
                if (SteelModelUtilities.IsAnyTaskInProgress(doc, true))
                    return auditRes;
                if (attach == null)
                    return auditRes;
                var rvtToDwg = attach.RevitLink;

                // The transaction is committed only when nUpdated is positive; otherwise it is
                // disposed without Commit.
                using (var transaction = new FabricationTransaction(doc, false, "Fix Family Name for Custom Connections"))
                {
                    var connectionTypes = GetCustomConnectionTypes(doc, selectedElements);
                    if ( connectionTypes != null && connectionTypes.Count > 0)
                       auditRes = eAuditCheckResult.eOk;
                    foreach (var connType in connectionTypes)
                    {
                        // Null entries come from type ids that did not resolve to a
                        // StructuralConnectionHandlerType.
                        if (connType == null )
                            continue;

                        var tempFileName = string.Empty;
                        var templateUniqueId = System.Guid.Empty;
                        var templateHash = System.Guid.Empty;
                        // The temp file name is derived only when the type holds both a non-empty
                        // template unique id and a non-empty data hash.
                        if (connType.GetCustomConnectionTemplateUniqueId(ref templateUniqueId) && templateUniqueId != System.Guid.Empty && 
                            connType.GetCustomConnectionTemplateDataHash(ref templateHash) && templateHash != System.Guid.Empty)
                        {
                            // The path is the system temp folder plus the unique id's GUID string
                            // and ".dwg".
                            tempFileName = GetUserConnectionTemplateFileName(templateUniqueId.ToString());
                            var openDb = CustomConnectionUtils.FindTemplateOpenDb(tempFileName, out var templateDocument);
                        }

                        var buffSize = connType.GetCustomConnectionTemplateDataSize();
                        // A type with no stored template data is left untouched.
                        if (buffSize > 0)
                        {
                            using (var mbm = new MarshalBufferManager(buffSize))
                            {
                                connType.GetCustomConnectionTemplateData(mbm.Buffer, mbm.BufferSize);
                                // The stored template bytes are restored with the type's hash into
                                // the temp file; renaming happens only if that succeeds and the
                                // file then exists.
                                var bSucceeded = SteelModelUtilities.RestoreModelFromData(mbm.GetBytes(), templateHash, tempFileName);
                                if (bSucceeded && System.IO.File.Exists(tempFileName))
                                {
                                    using (var docTemplate = DocumentManager.GetCurrentDocument())
                                    {
                                        bool namesUpdated = false;
                                        // The current database is kept so the enabler can be
                                        // switched back once the temp database has been closed.
                                        var defaultDb = docTemplate.CurrentDatabase;
                                        Database tempDb = null;
                                        OpenDatabase tempOpenDb = null;
                                        Autodesk.AdvanceSteel.DocumentManagement.Document currentDocument = null;

                                        // The temp database is opened from the restored file and
                                        // made current, so GetCurrentDocument returns a document
                                        // that can be bound to it.
                                        tempDb = Database.CreateDatabase(false, true);
                                        if (null != tempDb && tempDb.Open(tempFileName))
                                        {
                                            SteelDwgServices.Instance.Enabler.SetCurrentDatabase(tempDb);
                                            currentDocument = DocumentManager.GetCurrentDocument();
                                            if (currentDocument != null)
                                            {
                                                currentDocument.CurrentCADDatabase = tempDb;
                                                tempOpenDb = currentDocument.CurrentDatabase;

                                                if (tempOpenDb != null)
                                                {
                                                    // Reading and renaming happen under DocumentAccess;
                                                    // Commit makes the rename part of the database
                                                    // before it is saved.
                                                    using (var docaccess = new DocumentAccess(currentDocument, false))
                                                    {
                                                        var filter = new ClassTypeFilter();
                                                        filter.AppendAcceptedClass(FilerObject.eObjectType.kUserdefinedConnectionObj);

                                                        ObjectId[] lIds = null;
                                                        DatabaseManager.GetModelObjectIds(ref lIds, filter,
                                                            currentDocument.CurrentDatabase.CADDatabase);
                                                        // there should only be one UDC in the template as we should
                                                        // be opening the exact one that corresponds to this instance
                                                        // of the template that has been modified by the user

                                                        SCAssert.Assert((lIds.Length == 1), "There should only be one UserDefinedConnection object!");
                                                        // The loop visits every returned id even when the
                                                        // single-object assertion fails.
                                                        foreach ( ObjectId id in lIds)
                                                        {
                                                            var filerObject = DatabaseManager.Open(id);
                                                            var userDefinedConnection = filerObject as UserDefinedConnection;
                                                            var newFamilyName = connType.FamilyName;
                                                            // Only a differing name triggers a change; any
                                                            // rename sets the result to eNotOk to report that
                                                            // the model needed repair.
                                                            if (null != userDefinedConnection && userDefinedConnection.Name != newFamilyName)
                                                            {
                                                                userDefinedConnection.Name = newFamilyName;
                                                                namesUpdated = true;
                                                                auditRes = eAuditCheckResult.eNotOk;
                                                            }
                                                        }
                                                        docaccess.Commit();                                
                                                    }

                                                    // Saving writes the renamed template back into the
                                                    // temp file, which is read again below; the CAD
                                                    // database is then closed, destroyed and released.
                                                    tempDb.Save();
                                                    tempOpenDb.CADDatabase.CloseInput(true);
                                                    DocumentManager.DestroyDatabase(tempOpenDb.CADDatabase);
                                                    tempOpenDb.CADDatabase.ReleaseDatabase();
                                                    tempOpenDb = null;
                                                }
                                            }

                                            // The temp database is closed and the original
                                            // database made current again, whether or not a
                                            // document was found.
                                            tempDb.CloseInput(true);
                                            SteelDwgServices.Instance.Enabler.SetCurrentDatabase(defaultDb.CADDatabase);
                                        }

                                        // save the connection type to the modified template data
                                        if (namesUpdated)
                                        {
                                            // The saved file is read back with its hash and stored
                                            // on the type under the original template unique id;
                                            // each such type adds one to nUpdated.
                                            byte[] newDwgData = null;
                                            Guid providedHash = Guid.Empty;
                                            SteelModelUtilities.GetModelDataFromFile(tempFileName, out newDwgData, out providedHash);
                                            using (var newTemplateBMM = new MarshalBufferManager(newDwgData))
                                            {
                                                connType.SetCustomConnectionTemplateData(newTemplateBMM.Buffer, newTemplateBMM.BufferSize, providedHash, templateUniqueId);
                                                nUpdated++;
                                            }
                                        }
                                        
                                    }

                                    // The temp file is deleted after each type whose restored file
                                    // existed, renamed or not.
                                    System.IO.File.Delete(tempFileName);
                                }
                            }
                        }
                    }

                    if (nUpdated > 0)
                        transaction.Commit();
                }
            }
            catch (Exception e)
            {
                auditRes = eAuditCheckResult.eNotOk;
                SCAssert.Assert(false, e);
                nUpdated = 0;
            }
            return auditRes;
        }

        /// <summary>
        /// Custom handlers are mapped to their type ids, and Distinct keeps one entry per type even
        /// when several instances share it. An id that does not resolve to a
        /// StructuralConnectionHandlerType gives a null entry, which the caller skips.
        /// </summary>
        internal static ICollection<StructuralConnectionHandlerType> GetCustomConnectionTypes(Document document, ICollection<ElementId> selectedElements)
        {
            List<StructuralConnectionHandlerType> lTypes = new List<StructuralConnectionHandlerType>();

            if (selectedElements == null || selectedElements.Count <= 0)
            {
                var filteredElementCollector = new FilteredElementCollector(document);
                filteredElementCollector.OfCategory(BuiltInCategory.OST_StructConnections);
                selectedElements = filteredElementCollector.ToElementIds();
            }

            lTypes = selectedElements.Select(elId => document.GetElement(elId))
                .Where(elem => (elem is StructuralConnectionHandler) && ((StructuralConnectionHandler)elem).IsCustom())
                .Select(elem => ((StructuralConnectionHandler)elem)?.GetTypeId())
                .Distinct()
                .Select(rvtTypeId => document.GetElement(rvtTypeId) as StructuralConnectionHandlerType)
                .ToList();

                return lTypes;
        }

        /// <summary>
        /// For example, a name "abc" becomes the path of "abc.dwg" inside the user's temp folder.
        /// </summary>
        private static string GetUserConnectionTemplateFileName(string name)
        {
            string filePath = string.Empty;
            name += ".dwg";
            filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            return filePath;
        }
    }
}
