using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.ExtractorUtility;
using Autodesk.RevitExtractor.Data;
using Autodesk.Revit.DB;
using autodesk.cloudplatform.package;
using RVT2LMV.RvtExtractorUtils;
using log4net;

namespace RVT2LMV
{
    /// <summary>
    /// Placeholder database manager: it maps every element id of the host and its linked models to
    /// a numeric id, records linked file names and sizes, and leaves every save, package and
    /// transaction member empty.
    /// </summary>
    public class DummyDbManager: IDbManager
    {
        readonly Document m_doc;

        /// <summary>
        /// The URN of the Extractor's sink folder (where the cloud translator uploads its outputs).
        /// Will be set only if running from the Cloud Translator.
        /// </summary>
        readonly string m_sinkUrn;

        /// <summary>
        /// A list of model information for all the linked models.
        /// </summary>
        readonly List<ModelInformation> m_linkedDocInfo;

        /// <summary>
        /// The dictionary mapping entity keys to internal stable ids
        /// </summary>
        Dictionary<string, long> m_externalStableIdMapping;

        /// <summary>
        /// Find the corresponding entity id of a given key.
        /// </summary>
        /// <param name="key">The key</param>
        /// <returns>The entity id corresponding to the key</returns>
        public virtual long FindEntityId(string key)
        {
            // A key that is not in the mapping yields 0, so callers cannot tell "not found" apart
            // from an entity whose id is 0. Calling this before ConstructPropertyDB throws,
            // because the mapping is still null.
            if (m_externalStableIdMapping.TryGetValue(key, out var entityId)) return entityId;
            return 0;
        }

        /// <summary>
        /// Construct the simple properties database
        /// </summary>
        public virtual void ConstructPropertyDB()
        {
            // The mapping is rebuilt from scratch on each call, so ids follow whatever elements
            // the host and its links hold at that moment.
            var exportedIds = GetExportedExternalIds();
            m_externalStableIdMapping = DummyStableIdProvider.GetMapping(exportedIds);
        }

        /// <summary>
        /// Save the proprty database to file(s)
        /// </summary>
        /// <param name="doNotZip">True to save the properties in a single output file, 
        /// regardless if it will be greater than 2GB. 
        /// Use this when exporting CSV properties output files for Rebar scheduling.</param>
        public virtual void SaveProperties(bool doNotZip)
        {
        }

        /// <summary>
        /// Add the sqlite database file to the translation output package
        /// </summary>
        /// <param name="package">The translation output package</param>
        public virtual unsafe void AddPropertyResourcesToPackage(Package* package)
        {
        }

        public virtual unsafe void AddViewableToElement(std.NativeMemoryBlock* viewId, long elemEntId)
        {
        }


        /// <summary>
        /// Signal that a new transaction is starting.
        /// </summary>
        public virtual void BeginTransaction()
        {
        }

        /// <summary>
        /// Signal that an old transaction is completed.
        /// </summary>
        public virtual void CommitTransaction()
        {
        }

        /// <summary>
        /// Free unmanaged memory used
        /// </summary>
        public virtual void FreeUnmanagedMemory()
        {
        }

        public virtual string GetMetricsReport()
        {
            // No metrics are gathered, so the report is always empty.
            return String.Empty;
        }

        /// <summary>
        /// Called when an element is exported and its corresponding view is also exported. 
        /// Used to record the output viewable ID
        /// </summary>
        /// <param name="elemUniqueId">the unique id (not stable id!) of the element in revit</param>
        /// <param name="viewUniqueId">The unique id of the view in revit</param>
        public virtual void OnExportViewableIdToDb(string elemUniqueId, string viewUniqueId)
        {
        }

        /// <summary>
        /// The path returned is the sink URN given to the constructor, not a file on disk.
        /// </summary>
        public virtual string DBPath { get { return m_sinkUrn; } }

        /// <summary>
        /// A list of linked document information. Typically used to 
        /// save the file size of linked files to the Extractor's manifest.
        /// </summary>
        public virtual List<ModelInformation> LinkedDocInfo { get { return m_linkedDocInfo; } }

        public DummyDbManager(Document document, string rvtPath, string sinkUrn)
        {
            m_doc = document;
            m_sinkUrn = sinkUrn;

            // The document is assigned before this check, but the throw means no instance ever
            // exists with a null document.
            if (null == document)
            {
                throw new ArgumentNullException(nameof(document));
            }

            REUtils instance = REUtils.Instance();
            if (null == instance)
            {
                // Construction needs the REUtils singleton, because the linked documents are
                // enumerated through it below.
                throw new ArgumentNullException(nameof(REUtils));
            }

            // An empty URN is rejected as well as a null one, so DBPath is never null or empty on
            // a constructed instance.
            if (string.IsNullOrEmpty(sinkUrn))
            {
                throw new ArgumentNullException(nameof(sinkUrn));
            }

            m_linkedDocInfo = new List<ModelInformation>();

            foreach (Document linkedDoc in instance.GetLinkedDocuments(document))
            {
                // Only the bare file name is kept. A link stored elsewhere is first looked for
                // next to the root rvt file.
                var fileName = Path.GetFileName(linkedDoc.PathName);

                // Get the link model path relative to the root rvt file.
                var linkFileName = Path.Combine(Path.GetDirectoryName(rvtPath), fileName);

                // The loaded link's own path is the fallback when no copy sits beside the root
                // file.
                if (!File.Exists(linkFileName))
                    linkFileName = linkedDoc.PathName;

                var modelInformation = new ModelInformation();
                modelInformation.ModelName = fileName;

                // A link missing from both places is logged and still listed, with ModelSize left
                // unset, so the list holds one entry per linked document.
                if (!File.Exists(linkFileName))
                {
                    var msg = "Linked file not found on disk to read file size (to save in ModelSize): {0}";
                    Log.ErrorFormat(msg, linkFileName);
                }
                else
                {
                    modelInformation.ModelSize = REUtils.FileSizeInMBUnit(linkFileName);
                }

                m_linkedDocInfo.Add(modelInformation);
            }
        }
        
        /// <summary>
        /// Collect list of all external ids including those from links, with instance entity ids.
        /// </summary>
        private List<string> GetExportedExternalIds()
        {
            List<string> externalIdList = new List<string>();

            // The host is passed with a null link instance; each link below is passed with its
            // instance, matching the asserts in RetrieveExternalIdsFromDoc.
            RetrieveExternalIdsFromDoc(m_doc, null, externalIdList);

            var linkInstances = REUtils.Instance().GetLinkInstances(m_doc);
            foreach (var link in linkInstances)
            {
                // Ids come from each link instance's document, so a link placed twice contributes
                // its elements twice, once per instance.
                RetrieveExternalIdsFromDoc(link.GetLinkDocument(), link, externalIdList);
            }
            
            return externalIdList;
        }

        /// <summary>
        /// For the given document, collect the list of external ids including 
        /// the corresponding entity ids and add to the input registry.
        /// </summary>
        private void RetrieveExternalIdsFromDoc(Document document, RevitLinkInstance links, List<string> externalIds)
        {
            // The type filter OR its inverted form matches every element, so both element types
            // and instances are collected.
            using (var elemTypeFilter = new ElementIsElementTypeFilter())
            using (var elemInstanceFilter = new ElementIsElementTypeFilter(true))
            using (var elemEitherFilter = new LogicalOrFilter(elemTypeFilter, elemInstanceFilter))
            using (var collector = new FilteredElementCollector(document).WherePasses(elemEitherFilter))
            {
                var elemIter = collector.GetElementIterator();

                while (elemIter.MoveNext())
                {
                    var element = elemIter.Current;

                    // Linked documents need a non-null link instance and the host needs a null
                    // one. The asserts only check this in debug builds, and both branches make the
                    // same call.
                    if (document.IsLinked)
                    {
                        // For Link elements

                        // make sure links is passed in
                        System.Diagnostics.Debug.Assert(links != null);
                        var entityId = RevitIdUtils.GenerateGlobalUniqueId(links, element);
                        externalIds.Add(entityId);
                    }
                    else
                    {
                        // For Host document

                        // make sure links is not passed in
                        System.Diagnostics.Debug.Assert(links == null);
                        var entityId = RevitIdUtils.GenerateGlobalUniqueId(links, element);
                        externalIds.Add(entityId);
                    }
                }
            }
        }
        
        /// <summary>
        /// One static logger is shared by all instances; the constructor uses it to report link
        /// files that are missing.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(DummyDbManager));
    }
}
