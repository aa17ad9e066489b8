/*
 * Writes the elements and parameters of a Revit document into a native property database reached
 * through unmanaged pointers. ExportDataFromDoc clears the parameter-definition cache, exports
 * extra metadata and caches nested-family links, then Export_invert walks every element and adds
 * each one once under its database id. Nested family instances are placed under their parent's
 * entity, and elements of a linked document get ids prefixed by m_RevitLinkInstance. After the
 * walk, host and sub family cross links and element flags are written. Counters collected during
 * export feed GetMetricsReport, and Dispose frees the native table, the database and the lookup
 * tables.
 */
namespace RVT2LMV
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Autodesk.Revit.DB;
    using Autodesk.ExtractorUtility;
    using pdb;
    using std;
    public partial class DbManager : IDbManager, IDisposable
    {
        private long m_rootEntId;
        private unsafe PropertyDatabase* m_pDB;
        private unsafe PropertyTable* m_pTable;
        private bool m_exportInstanceofAttr;
        private bool m_extendedProperties;
        private unsafe ElementCategoryTable* m_elemCategoryTb;
        private unsafe ElementCategoryTable* m_famNameTb;
        private unsafe PropertyKeyTable* m_propKeyMap;
        private unsafe LinkedDocTable* m_linkedDocMap;
        private Dictionary<string, ElementId> m_allViews;
        /// <summary>
        /// Bit 3, value 8, returned by GetParameterFlags for read-only parameters.
        /// </summary>
        private static int afReadOnly = 1 << 3;
        private unsafe ElementFlagTable* m_elementFlagMap;
        private Dictionary<ForgeTypeId, double> m_unitsAccuracyCache;
        private List<RevitLinkInstance> m_linkedDocs;
        private List<ModelInformation> m_linkedDocInfo;
        private string m_dbPath;
        private string m_rvtPath;
        private string m_indexJsonPath;
        private Document m_doc;
        private Units m_units;
        /// <summary>
        /// When non-null, ids of elements outside the link prototype document are prefixed with
        /// this instance's id so that the same element from two links gets two entries.
        /// </summary>
        private RevitLinkInstance m_RevitLinkInstance;
        /// <summary>
        /// Child element id to parent element id; AddElementToDB uses it to decide whether an
        /// element is nested.
        /// </summary>
        IDictionary<ElementId, ElementId> m_childParentMap;
        private List<BuiltInParameter> m_ForcedParameters;
        private unsafe TypeFilePairTable* m_typeFilePair;
        private long m_hyperlinkAttribute;

        #region Disposable Impl.

        /// <summary>
        /// With disposing false nothing is released, so native memory is freed only through the
        /// public Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Clean();
        }

        /// <summary>
        /// Frees the native objects, then tells the GC it no longer needs to finalize this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each native object is cleaned, deleted and its pointer set to null, so a second call
        /// skips it instead of deleting it twice.
        /// </summary>
        unsafe private void Clean()
        {
            // The property table is released before the database it belongs to.
            PropertyTable* t = m_pTable;
            if (t != null)
            {
                t->Clean();
                delete(t);
                m_pTable = null;
            }

            PropertyDatabase* oDb = m_pDB;
            if (oDb != null)
            {
                oDb->Clean();
                delete(oDb);
                m_pDB = null;
            }

            //Freeing memory is necessary in multi-threads cases.
            this.FreeUnmanagedMemory();

            // Link instances gathered during export are disposed here too, so the manager owns
            // them until it is disposed.
            foreach (var linkedDoc in m_linkedDocs)
            {
                if (linkedDoc != null)
                {
                    linkedDoc.Dispose();
                }
            }
            // The parameter-definition manager is disposed only when its concrete type implements
            // IDisposable.
            if (m_paramDefManager is IDisposable disposableParamManager)
            {
                disposableParamManager.Dispose();
            }
        }
        #endregion

        #region Transaction
        /// <summary>
        /// Both transaction methods dereference m_pDB directly, so the database must already exist
        /// and Dispose must not have run.
        /// </summary>
        public virtual unsafe void BeginTransaction()
        {
            m_pDB->BeginTransaction();
        }
        public virtual unsafe void CommitTransaction()
        {
            m_pDB->CommitTransaction();
        }
        #endregion

        #region Memory
        //The PropDatabase lib is not thread safe, unless we call this method manually before leave the thread to explicitly clean the memory of the calling thread.
        public virtual unsafe void FreeUnmanagedMemory()
        {
            // clean all the those string lookup unamanged memory
            if (m_elemCategoryTb != null)
            {
                // Each lookup table follows the same steps: ClearMem, Clean, delete, then null the
                // pointer so later calls see it as released.
                m_elemCategoryTb->ClearMem();
                if (m_elemCategoryTb != null)
                {
                    m_elemCategoryTb->Clean();
                    delete(m_elemCategoryTb);
                }
                m_elemCategoryTb = null;
            }

            if (m_famNameTb != null)
            {
                m_famNameTb->ClearMem();
                if (m_famNameTb != null)
                {
                    m_famNameTb->Clean();
                    delete(m_famNameTb);
                }
                m_famNameTb = null;
            }

            if (m_propKeyMap != null)
            {
                m_propKeyMap->ClearMem();
                if (m_propKeyMap != null)
                {
                    m_propKeyMap->Clean();
                    delete(m_propKeyMap);
                }
                m_propKeyMap = null;
            }

            if (m_linkedDocMap != null)
            {
                m_linkedDocMap->ClearMem();
                if (m_linkedDocMap != null)
                {
                    m_linkedDocMap->Clean();
                    delete(m_linkedDocMap);
                }
                m_linkedDocMap = null;
            }

            if (m_elementFlagMap != null)
            {
                m_elementFlagMap->ClearMem();
                if (m_elementFlagMap != null)
                {
                    m_elementFlagMap->Clean();
                    delete(m_elementFlagMap);
                }
                m_elementFlagMap = null;
            }
        }
        #endregion

        #region Report Log
        /// <summary>
        /// Builds a one-line summary of the export counters and the manual GC statistics.
        /// </summary>
        public virtual string GetMetricsReport()
        {
            // The document count adds 1 to the linked documents for the host document; the GC time
            // is the summed milliseconds of forced collections.
            var elementAndParmReport = string.Format("Exported {0} documents with {1} element types, {2} elements, {3} parameters, and {4} relationships in total. GC counter = {5}, GC time consuming = {6}, GC threshold = {7}.",
                    m_linkedDocInfo.Count + 1,
                    m_counterElementType,
                    m_counterElement,
                    m_counterParameter,
                    m_counterRelationship,
                    m_counterManualGC,
                    m_manualGCTime,
                    Config.ThresholdFor10000ElementsInSeconds);
            return elementAndParmReport;
        }
        #endregion

        #region Export DB Properties
        public virtual string DBPath { get { return m_dbPath; } }
        public virtual List<ModelInformation> LinkedDocInfo { get { return m_linkedDocInfo; } }

        /// <summary>
        /// The order matters: the parameter cache must be empty and the nested-family relationships
        /// cached before Export_invert reads m_childParentMap through AddElementToDB.
        /// </summary>
        private void ExportDataFromDoc(Document doc)
        {
            //Clear the cached ids related to the parameters.
            m_paramDefManager.Clear();

            ExportExtraMetadata(doc);
            CacheNestedFamilyRelationship(doc);
            Export_invert(doc);
        }

        /// <summary>
        /// Example: with a link instance whose UniqueId is L and an element with UniqueId E, the
        /// result is "L/E"; for a prototype-document element or when no link is set it is just E.
        /// </summary>
        string CalculateElementUqniueIdInPropertyDatabase(Element elem, bool isElementFromLinkPrototypeDocument)
        {
            if (elem == null)
                throw new ArgumentNullException(nameof(elem));

            // an element of a linked document gets an id prefixed by its link instance; any other element keeps its UniqueId.
            if ((m_RevitLinkInstance != null) && (!isElementFromLinkPrototypeDocument))
                return RevitIdUtils.GenerateGlobalUniqueId(m_RevitLinkInstance, elem);

            return elem.UniqueId;
        }

        /// <summary>
        /// Adds element to database.
        /// </summary>
        /// <param name="doc">The document that element belongs to.</param>
        /// <param name="elem">The element to be exported.</param>
        /// <param name="isLinkPrototypeDocument">Flag indicates if the element belongs to a link prototype document.</param>
        /// <remarks>Here we can't get/check parameter owner documents because parameters belong to element type, but not actual elements.</remarks>
        void AddElementToDB(Document doc, Element elem, bool isLinkPrototypeDocument)
        {
            // The id is checked first, so an element reached more than once, for instance as the
            // parent of a nested family, is written once.
            var elemUID = CalculateElementUqniueIdInPropertyDatabase(elem, isLinkPrototypeDocument);
            if (IsPropertiesAlreadyAdded( elemUID))
                return;

            // Nested families are written under their parent's entity; other elements go under
            // entity 0.
            if (m_childParentMap.ContainsKey(elem.Id))
            {
                AddNestedFamilyToDB(doc, elem, isLinkPrototypeDocument);
            }
            else
            {
                AddElementToDB(doc, elem, 0, isLinkPrototypeDocument);
            }
        }

        /// <summary>
        /// Writes a nested family instance under its parent's entity, adding the parent first if it
        /// is not yet in the database.
        /// </summary>
        private void AddNestedFamilyToDB(Document doc, Element elem, bool isLinkPrototypeDocument)
        {
            if (elem == null || (!m_childParentMap.ContainsKey(elem.Id)))
                return;
            // The parent id comes from m_childParentMap; a parent the document cannot resolve
            // leaves the child unexported.
            Element parentElem = doc.GetElement(m_childParentMap[elem.Id]);
            if (parentElem == null)
            {
                return;
            }

            long parentEnitityId;
            try
            {
                // The parent's id is built the same way as in
                // CalculateElementUqniueIdInPropertyDatabase so that FindEntityId can find an
                // entry added earlier.
                if (!isLinkPrototypeDocument && doc.IsLinked)
                {
                    parentEnitityId = FindEntityId(RevitIdUtils.GenerateGlobalUniqueId(m_RevitLinkInstance, parentElem));
                }
                else
                {
                    parentEnitityId = FindEntityId(parentElem.UniqueId);
                }
                // FindEntityId returns 0 when the id has no entity yet.
                if (parentEnitityId == 0)
                {
                    // Adding the parent goes back through AddElementToDB, so a chain of nested
                    // families is written from the top parent down.
                    AddElementToDB(doc, parentElem, isLinkPrototypeDocument);
                    if (!isLinkPrototypeDocument && doc.IsLinked)
                    {
                        parentEnitityId = FindEntityId(RevitIdUtils.GenerateGlobalUniqueId(m_RevitLinkInstance, parentElem));
                    }
                    else
                    {
                        parentEnitityId = FindEntityId(parentElem.UniqueId);
                    }

                    // If the parent still has no entity after being added, the child is skipped
                    // with a warning rather than written under entity 0.
                    if (parentEnitityId == 0)
                    {
                        Log.WarnFormat("Can't export parent to DB for element: {0}", elem.Id);
                        return;
                    }
                }

                // The child is written with the parent's entity id as its owner.
                AddElementToDB(doc, elem, parentEnitityId, isLinkPrototypeDocument);
            }
            finally
            {
                // The parent element was fetched here, so it is disposed here on every path,
                // including the early returns.
                if (parentElem != null)
                {
                    parentElem.Dispose();
                }
            }
        }
        /// <summary>
        /// Exports the properties to propertydb.
        /// </summary>
        /// <param name="rootEntId">The unique identifier of the root entity.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="paramAndFlagsList">The parameter list.</param>
        void ExportProperties(long rootEntId, string typeName, List<KeyValuePair<Parameter, int>> paramAndFlagsList)
        {
            // A null or empty list writes nothing.
            if (paramAndFlagsList == null || paramAndFlagsList.Count == 0)
                return;
            foreach (var item in paramAndFlagsList)
            {
                var flag = item.Value;
                var param = item.Key;
                // Each parameter's definition proxy comes from the shared definition manager
                // before its value is written with the flag paired to it.
                var proxy = m_paramDefManager.GetParamDef(param);
                ExportParameterValue(rootEntId, param, proxy, typeName, flag);
            }
        }

        /// <summary>
        /// Checks the id produced by GetElementUniqueId, so for linked elements it may test the
        /// prefixed form.
        /// </summary>
        bool IsPropertiesAlreadyAdded(Element elem)
        {
            return IsPropertiesAlreadyAdded(GetElementUniqueId(elem));
        }
        /// <summary>
        /// Exports the properties for all document objects using inverted filter.
        /// </summary>
        /// <param name="doc">The document.</param>
        void Export_invert(Document doc)
        {
            // Walks every element of the document, types and instances alike, and adds each to the
            // database.
            DateTime startTime = DateTime.UtcNow;
            Stopwatch sw = null;
            Element elem = null;
            try
            {
                // OR-ing the element-type filter with its inverse matches every element, which a
                // collector needs because it cannot run without a filter.
                using (var filter1 = new ElementIsElementTypeFilter())
                using (var filter2 = new ElementIsElementTypeFilter(true))
                using (var filter = new LogicalOrFilter(filter1, filter2))
                using (var coll = new FilteredElementCollector(doc))
                using (var iterator = coll.WherePasses(filter).GetElementIterator())
                {
                    // The stopwatch measures the time since the last check, which decides whether
                    // a collection is forced.
                    sw = Stopwatch.StartNew();

                    while (iterator.MoveNext())
                    {
                        elem = iterator.Current;
                        using (elem)
                        {
                            // Elements of a linked document are written with the prototype flag
                            // set and then also passed to ExportLinkedModelData.
                            Boolean isLinked = doc.IsLinked;
                            AddElementToDB(doc, elem, isLinked);

                            if (isLinked)
                            {
                                ExportLinkedModelData(doc, elem);
                            }

                            // The check runs whenever m_counterElement is a multiple of 10000; for
                            // example at 20000 elements, if more than the configured threshold of
                            // seconds has passed since the check at 10000, a full GC is forced.
                            if((m_counterElement %  10000 ) == 0 )
                            {
                                sw.Stop();
                                System.TimeSpan elapsedTime = sw.Elapsed;
                                System.TimeSpan exportDbCost = DateTime.UtcNow - startTime;
                                Log.InfoFormat("Adding {0} elements took {1}.", m_counterElement, exportDbCost);
                                if(elapsedTime.TotalSeconds > CalculateThreshold())
                                {
                                    sw.Restart();
                                    // Waiting for pending finalizers lets objects released by the
                                    // collection finish before export continues.
                                    System.GC.Collect();
                                    System.GC.WaitForPendingFinalizers();
                                    sw.Stop();
                                    m_counterManualGC = m_counterManualGC + 1;
                                    // The GC time is truncated to whole milliseconds before being
                                    // added to the total.
                                    var gcTime = (uint)sw.Elapsed.TotalMilliseconds;
                                    m_manualGCTime = m_manualGCTime + gcTime;
                                    Log.InfoFormat("Force GC({0}) for elapsed {1}s, gc took {2}ms.", m_counterManualGC, elapsedTime, gcTime );
                                }
                                sw.Restart();
                            }
                        }
                    }

                    // Cross links are written after the walk because both the host and the sub
                    // family must already have entities.
                    ExportNestedFamilyRelationship(doc);

                    ExportElementsFlags();
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the walk and is logged, not rethrown; the summary below is
                // still logged with the count reached.
                string dbm_caption = "RVT2LMV::DbManager::Export_invert";
                Log.Error(dbm_caption, ex);
            }

            // The summary reports total time since the start and the element counter, not only the
            // last timing window.
            String elemProFinMsg = String.Format("Export by invert filter costs: {0} for {1} elements.", DateTime.UtcNow - startTime, m_counterElement);
            Log.InfoFormat(elemProFinMsg);
        }


        /// <summary>
        /// Walks every element of a linked document and passes each to ExportLinkedModelData
        /// together with the link document.
        /// </summary>
        void ExportLinkedModelData(Document linkDocument)
        {
            // Without a link instance there is nothing to prefix ids with, so nothing is exported.
            if (m_RevitLinkInstance == null)
                return;

            Element elem = null;
            try
            {
                // Nested-family relationships of the link document are cached before its elements
                // are walked, as ExportDataFromDoc does for the host.
                CacheNestedFamilyRelationship(linkDocument);

                using (var filter1 = new ElementIsElementTypeFilter())
                using (var filter2 = new ElementIsElementTypeFilter(true))
                using (var filter = new LogicalOrFilter(filter1, filter2))
                using (var collector = new FilteredElementCollector(linkDocument))
                using (var iterator = collector.WherePasses(filter).GetElementIterator())
                {
                    while (iterator.MoveNext())
                    {
                        elem = iterator.Current;

                        // Null entries from the iterator are skipped.
                        if (elem == null)
                            continue;

                        ExportLinkedModelData(linkDocument, elem);
                        // Each element is disposed after use; an exception before this line leaves
                        // the current element undisposed and ends the walk through the catch
                        // below.
                        elem.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                string dbm_caption = "RVT2LMV::DbManager::ExportLinkedModelData";
                Log.Error(dbm_caption, ex);
            }
        }
        #endregion

        #region Geometric Related
        /// <summary>
        /// Returns an empty string for null.
        /// </summary>
        string GetElementUniqueId(Element elem)
        {
            if (elem == null)
                return string.Empty;

            var uid = elem.UniqueId;
            // The plain UniqueId is kept when no link is set or when that id is already in the
            // database; only otherwise is the link-prefixed form returned.
            if (m_RevitLinkInstance == null || IsPropertiesAlreadyAdded(uid))
                return uid;

            return RevitIdUtils.GenerateGlobalUniqueId(m_RevitLinkInstance,
                elem);
        }

        /// <summary>
        /// Replaces famName with the element's Name; a null element leaves famName unchanged.
        /// </summary>
        void SetFamNameForSpecialCase(ref string famName, Element elem)
        {
            if (elem == null)
                return;

            famName = elem.Name;
        }

        /// <summary>
        /// This function export the nested family hierarchy to DB.
        /// For the nested family, we will have parent - child relationship.
        /// </summary>
        /// <param name="doc">The document.</param>
        private void ExportNestedFamilyRelationship(Document doc)
        {
            // Links each family instance already in the database to its sub-component family
            // instances that are also in the database.
            FilteredElementCollector collectorFam = new FilteredElementCollector(doc);
            Element elem;
            using (FilteredElementIterator iteratorFam = collectorFam.OfClass(typeof(FamilyInstance)).GetElementIterator())
            {
                while (iteratorFam.MoveNext())
                {
                    elem = iteratorFam.Current;
                    var fam = elem as FamilyInstance;
                    // The lookup uses the plain UniqueId, so only instances stored under that id
                    // get cross links.
                    if (fam != null && FindEntityId(fam.UniqueId) != 0)
                    {
                        // Sub-components that are not family instances, or that were not exported,
                        // are skipped.
                        foreach (var subElemId in fam.GetSubComponentIds())
                        {
                            using (Element subElem = doc.GetElement(subElemId))
                            {
                                var subFam = subElem as FamilyInstance;

                                if (subFam == null)
                                    continue;

                                long subEntityId = FindEntityId(subFam.UniqueId);

                                if (subEntityId == 0)
                                    continue;

                                // The link is added from the host's element id to the sub family's
                                // entity, with the two labels describing each side.
                                const string parentDescr = "Host Family";
                                const string childDescr = "Sub Family";
                                AddCrossLink(doc, fam.Id, subEntityId, childDescr, parentDescr);
                            }
                        }//foreach subElemId...
                    }
                 
                    // Each iterated element is disposed once its sub-components have been handled.
                    if (elem != null)
                        elem.Dispose();
                }
            }
            collectorFam.Dispose();

            Log.Info("Export of nested family relationships finished.");
        }

        /// <summary>
        /// This function gets the parameter flag
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        int GetParameterFlags(Parameter parameter)
        {
            // Returns 0 for a null parameter, for a writable one and when IsReadOnly throws; only
            // a read-only parameter gets afReadOnly.
            if (parameter == null)
                return 0;
            try
            {
                if (parameter.IsReadOnly)
                    return afReadOnly;
            }
            catch (System.Exception e)
            {
                Log.Warn("Can't obtain IsReadOnly state of a parameter.", e);
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// This function is a quick wrapper which returns the underlying param definition proxy instance
        /// </summary>
        /// <param name="param">parameter (view of some ParameterElement)</param>
        /// <returns></returns>
        DefinitionProxy GetParamDef(Parameter param)
        {
            // These four helpers forward to m_paramDefManager, so they share its cache, which
            // ExportDataFromDoc clears for each document.
            return m_paramDefManager.GetParamDef(param);
        }
        string GetEnglishName(ElementId paramId, DefinitionProxy defProxy)
        {
            return m_paramDefManager.GetEnglishName(paramId, defProxy);
        }
        string GetLocalizedName(ElementId paramId, DefinitionProxy defProxy)
        {
            return m_paramDefManager.GetLocalizedName(paramId, defProxy);
        }
        string GetGroupName(ElementId paramId, DefinitionProxy defProxy)
        {
            return m_paramDefManager.GetGroupName(paramId, defProxy);
        }
        #endregion

        # region extractor helpers
        private RvtExtractorUtils.REUtils m_reInst = null;
        IParamDefManager m_paramDefManager = null;
        Autodesk.RevitExtractor.Data.IPropertyProvider m_propertyProvider;

        #endregion

        # region for gc fixing
        /// <summary>
        /// Counters reported by GetMetricsReport; m_counterElement also sets the points at which
        /// the GC check in Export_invert runs.
        /// </summary>
        int m_counterElement = 0;
        int m_counterElementType = 0;
        int m_counterParameter = 0;
        int m_counterRelationship = 0;
        int m_counterManualGC = 0;
        uint m_manualGCTime = 0;

        /// <summary>
        /// The threshold is compared with the seconds elapsed between two checks 10000 elements
        /// apart.
        /// </summary>
        int CalculateThreshold()
        {
            return Autodesk.ExtractorUtility.Config.ThresholdFor10000ElementsInSeconds;
        }
        #endregion

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(DbManager));
    }
}
