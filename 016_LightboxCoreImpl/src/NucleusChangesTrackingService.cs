/*
 * Tracks element changes between two versions of a referenced document and stores them per
 * project. GetChangesStatusAsync is the entry point. It resolves the latest and last-known version
 * URNs through the items API in GetVersionsAsync. GetChangesAsync then asks the indexing service
 * to index both URNs, polls until the jobs settle, runs one diff job with JsonQuery, and streams
 * the diff output into ChangeInfo records. The entry point merges those records into the changes
 * repository and advances the reference's LastKnownVersion. Both service proxies come from
 * InitializeTracker or a constructor, and the static environment records which environment they
 * were last built for.
 */
using System;
using System.Net.Http;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LightboxCore;
using LightboxCore.Model;
using LightboxCore.Repository;
using LightboxCore.Services;

using Autodesk.Nucleus.Index.Client.V2;
using Autodesk.Nucleus.Index.Entities.V2;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace LightboxCoreImpl
{
    public class NucleusChangesTrackingService : IChangesTracker
    {
        /// <summary>
        /// Client for the indexing and diff service. It stays null if Engine.Client or its
        /// configuration is missing when InitializeTracker runs, yet GetChangesAsync and both
        /// polling helpers dereference it.
        /// </summary>
        private IIndexClientV2Proxy _indexSvcClientProxy = null;
        /// <summary>
        /// Items API client that GetVersionsAsync uses to list every version of a reference's
        /// lineage.
        /// </summary>
        private IItemsApiProxy _itemsApiClient = null;
        /// <summary>
        /// Upper bound on status posts per polling loop. Each wait lasts a tenth of the timeout, so
        /// with the default 5 seconds there are at most 10 posts, each followed by a 0.5 s delay
        /// while jobs are in progress, about 5 s in total.
        /// </summary>
        private const int _postJobMaxCount = 10;
        private double _timeout = 5.0; // Seconds, zero or negative values will perform one attempt !
        /// <summary>
        /// Static, so one value is shared by every instance. GetChangesStatusAsync compares it with
        /// the configured environment and rebuilds the proxies when they differ.
        /// </summary>
        private static ServiceEnvironment SvcEnvironment { get; set; } = ServiceEnvironment.PRODUCTION;


        /// <summary>
        /// Diff filter sent with every diff job: an "$or" of two "$gt" tests on "$count" of
        /// "s.prev.views" and "s.views". It is parsed with JObject.Parse on each call, so a
        /// replacement must be a JSON object, not an array or scalar.
        /// </summary>
        public string JsonQuery { get; set; } = @"
         {
            ""$or"":
            [
               {
                  ""$gt"": [{""$count"": ""s.prev.views""}, 0]
               },
               {
                  ""$gt"": [{""$count"": ""s.views""}, 0]
               }
            ]
         }";


        /// <summary>
        /// Version pair produced by GetVersionsAsync. nLatestVersion stays -1 when no latest
        /// version could be resolved, and either URN stays null when no version with that number
        /// exists.
        /// </summary>
        public struct ItemVersions
        {
            public int nPrevVersion;
            public int nLatestVersion;
            public string strPrevVersionUrn;
            public string strLatestVersionUrn;
        }
        /// <summary>
        /// Copies the proxies and timeout only. It does not call InitializeTracker, so the shared
        /// environment value is left untouched.
        /// </summary>
        public NucleusChangesTrackingService(NucleusChangesTrackingService copy)
        {
            _indexSvcClientProxy = copy._indexSvcClientProxy;
            _itemsApiClient = copy._itemsApiClient;
            _timeout = copy._timeout;
        }

        /// <summary>
        /// Builds the proxies from Engine.Client. If the client or its configuration is null, the
        /// proxies stay null and the timeout keeps its 5 second default.
        /// </summary>
        public NucleusChangesTrackingService()
        {
            InitializeTracker();

            if (Engine.Client != null && 
                Engine.Client.ForgeAPIConfiguration != null)
            {
                _timeout = Engine.Client.ForgeAPIConfiguration.Timeout;
            }
        }

        /// <summary>
        /// Takes injected proxies and a timeout. GetChangesStatusAsync still replaces them through
        /// InitializeTracker whenever the shared environment differs from the configured one.
        /// </summary>
        public NucleusChangesTrackingService(IIndexClientV2Proxy indexingServiceProxy, IItemsApiProxy itemsApiClient, double jobTimeoutSecs)
        {
            _indexSvcClientProxy = indexingServiceProxy;
            _timeout = jobTimeoutSecs;
            _itemsApiClient = itemsApiClient;
        }

        /// <summary>
        /// Refreshes the stored changes for one reference and then reports them. targetVer 0 or
        /// less means the newest version, and a positive value pins the comparison to that version
        /// number. A missing references repository or reference id raises ArgumentException, and a
        /// missing changes repository raises InvalidOperationException.
        /// </summary>
        public async Task<ChangesStatus> GetChangesStatusAsync(string strLBProjectId, int nReferenceId, 
            IChangesFilter filterChanges = null, int targetVer = 0)
        {
            IChangesRepository changesRepo = Engine.GetChangesRepository(strLBProjectId);
            if (changesRepo == null)
            {
                throw new InvalidOperationException("Unable to access changes repository");
            }

            IReferencesRepository refs = Engine.GetReferencesRepository(strLBProjectId);
            if (refs == null)
            {
                throw new ArgumentException("The reference id is invalid!", "nReferenceId");
            }

            Reference rf = refs.FindById(nReferenceId);
            if (null == rf)
            {
                throw new ArgumentException("The reference id is invalid!", "nReferenceId");
            }
            
            // Rebuilding here keeps the proxies pointed at the endpoints of the environment the
            // client is currently configured for.
            if (SvcEnvironment != Engine.Client.ForgeAPIConfiguration.Environment)
            {
                // Rebind the serviceclient
                InitializeTracker();
            }

            // Example: LastKnownVersion 3 and newest version 5 give a pair of version 5's URN and
            // version 3's URN. If there is no newer version, the previous URN stays null and no
            // diff is run.
            ItemVersions itemVersions = await GetVersionsAsync(rf, targetVer);

            // Retrieve the changes related to this version pair
            Changes changes = await GetChangesAsync(strLBProjectId, rf.Id, 
                itemVersions.nLatestVersion, rf.LastKnownVersion, 
                itemVersions.strLatestVersionUrn, itemVersions.strPrevVersionUrn);

            // Update database
            if (changes != null)
            {
                // Only reached when both URNs resolved. LastKnownVersion then advances to the
                // compared version, so the next call diffs from there and the same pair is not
                // diffed again.
                ChangesHelper.MergeChanges(changesRepo, changes.ElementChanges);
                rf.LastKnownVersion = itemVersions.nLatestVersion;
                refs.Update(rf);
            }

            // Reads the status back from the stored changes. It therefore reflects everything
            // merged so far, not only this run's diff, and is returned even when nothing was
            // fetched.
            return ChangesHelper.GetChangesStatus(strLBProjectId, nReferenceId, filterChanges);
        }

        /// <summary>
        /// Virtual so the version lookup can be replaced. The previous version always starts as the
        /// reference's LastKnownVersion.
        /// </summary>
        public virtual async Task<ItemVersions> GetVersionsAsync(Reference rf, int targetVer)
        {
            ItemVersions itemVersions = new ItemVersions()
            {
                nPrevVersion = rf.LastKnownVersion,
                nLatestVersion = -1,
                strPrevVersionUrn = null,
                strLatestVersionUrn = null
            };

            // Resolve latest version
            Autodesk.Forge.Model.Versions objVersions = await _itemsApiClient.GetItemVersionsAsync(rf.ProjectId, rf.LineageId);
            if (objVersions != null)
            {
                Autodesk.Forge.Model.Version ver = null;
                // With a pinned version, nLatestVersion is set even when no version carries that
                // number; the URN then stays null and GetChangesAsync returns null.
                if (targetVer > 0)
                {
                    itemVersions.nLatestVersion = targetVer;

                    itemVersions.strLatestVersionUrn = objVersions.Data.Where(x => x.Attributes.VersionNumber == itemVersions.nLatestVersion)
                                                        .Select(x => x.Id).FirstOrDefault();
                }
                else
                {
                    // Sort by version number to retrieve the latest version
                    ver = objVersions.Data.Aggregate((x, y) =>
                    {
                        int? nLeft = x.Attributes.VersionNumber;
                        int? nRight = y.Attributes.VersionNumber;
                        if (nLeft > nRight)
                        {
                            return x;
                        }

                        return y;
                    });

                    if (ver != null)
                    {
                        // Set the information required to request for the changes
                        if (ver.Attributes.VersionNumber != null)
                        {
                            itemVersions.nLatestVersion = (int)ver.Attributes.VersionNumber;
                            itemVersions.strLatestVersionUrn = ver.Id;
                        }
                    }
                }

                // Set the previous urn and the versions gap value if the project document has been updated
                if ((-1 < itemVersions.nLatestVersion) && (rf.LastKnownVersion < itemVersions.nLatestVersion))
                {
                    itemVersions.strPrevVersionUrn = objVersions.Data.Where(x => x.Attributes.VersionNumber == rf.LastKnownVersion)
                                                     .Select(x => x.Id).FirstOrDefault();
                }
            }

            return itemVersions;
        }

        /// <summary>
        /// Indexes both URNs, then diffs them, then reads the diff output. It returns null when
        /// either URN is null, returns a Changes object without element changes when the jobs do
        /// not finish or report no differences, and throws on service errors or failed jobs.
        /// </summary>
        public virtual async Task<Changes> GetChangesAsync(string lightboxProjectId, int nReferenceId, 
            int nCurrVersion, int nPrevVersion, string curVerUrn, string prevVerUrn)
        {
            // Don't retrieve the changes if there is no valid urn available
            if ((curVerUrn == null) || (prevVerUrn == null))
            {
                return null;
            }

            IReferencesRepository refs = Engine.GetReferencesRepository(lightboxProjectId);
            if (refs == null)
            {
                throw new ArgumentException("The reference id is invalid!", "nReferenceId");
            }

            Reference rf = refs.FindById(nReferenceId);
            if (null == rf)
            {
                throw new ArgumentException("The reference id is invalid!", "nReferenceId");
            }

            Changes changes = new Changes(nReferenceId, nCurrVersion, nPrevVersion);

            // For each of the files identified by the provided version urns check for change requests
            // Step1 : Index the versionUrns

            Guid projectUid = GetGUIDFromProjectId(rf.ProjectId);
            if (projectUid == Guid.Empty)
            {
                throw new ArgumentException("Incorrect reference information. The project guid should not be empty !", "nReferenceId");
            }

            if(string.IsNullOrEmpty(rf.LineageId))
            {
                throw new ArgumentException("Incorrect reference information. The lineage id should not be empty !", "nReferenceId");
            }

            // The null cases already returned above, so these two checks only reject empty
            // strings.
            if(string.IsNullOrEmpty(curVerUrn))
            {
                throw new ArgumentException("The current version urn should not be empty !", "curVerUrn");
            }

            if(string.IsNullOrEmpty(prevVerUrn))
            {
                throw new ArgumentException("The previous version urn should not be empty !", "prevVerUrn");
            }

            IndexVersionsQueryRequest indexQuery = new IndexVersionsQueryRequest
            {
                Versions = new List<Versions>
                {
                    new Versions
                    {
                        VersionUrn = curVerUrn,
                    },
                    new Versions
                    {
                        VersionUrn = prevVerUrn,
                    },
                },
            };
            // Starts as an empty list so the count check below still works when posting the job
            // throws.
            List<IndexJobStatus> indexingJobs = new List<IndexJobStatus>();
            Exception indexException = null;
            try
            {
                indexingJobs = await PostIndexJobAndWait(projectUid, indexQuery, _timeout);
            }
            catch (IndexException idxexc)
            {
                indexException = idxexc;
            }
            // One index job is expected per URN, so any count other than two is treated as a
            // service error.
            if (indexException != null || indexingJobs.Count != 2)
            {
                throw new NucleusInternalServerErrorException("Internal server error when creating indexes !", indexException);
            }

            // If any of the indexing jobs fail, need to terminate the process
            indexingJobs.ForEach(x =>
            {
                string err = "Indexing job not finished !";
                Match fileNameMatched = Regex.Match(x.VersionUrns.FirstOrDefault(), @"version=(\d+)");
                if (fileNameMatched.Success)
                {
                    err = $"Indexing job not finished for {fileNameMatched.Value} !";
                }
                CheckJobStatusAndThrowException(err, x.State, x.Errors, indexException);
            });

            // At this point we have all indexes processed, now let's proceed with the comparison
            if (indexingJobs.Count(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.FINISHED) == 2)
            {
                // Parameters for comparing two files
                JObject jsonQuery = JObject.Parse(JsonQuery);
                // Copies the parsed query's top-level properties into the expression sent with the
                // diff request.
                SqlBinaryExpression diffQuery = GetSqlBinaryExpression(jsonQuery);
                DiffVersionsQueryRequest diffReq = new DiffVersionsQueryRequest()
                {
                    Diffs = new List<Diffs>()
                    {
                        new Diffs()
                        {
                            CurVersionUrn = curVerUrn,
                            PrevVersionUrn = prevVerUrn,
                            Query = diffQuery
                        }
                    }
                };

                // Diff job 
                List<DiffJobStatus> diffJobs = new List<DiffJobStatus>();
                try
                {
                    diffJobs = await PostDiffJobAndWait(projectUid, diffReq, _timeout);
                }
                catch (IndexException idxexc)
                {
                    indexException = idxexc;
                }
                // indexException can only be non-null here if posting the diff job threw, because
                // the index stage already threw on its own error.
                if (indexException != null || diffJobs.Count == 0)
                {
                    throw new NucleusInternalServerErrorException("Internal server error when creating difference job !", indexException);
                }

                // Ensure that all diff jobs are successfully completed
                diffJobs.ForEach(x => {
                    CheckJobStatusAndThrowException("Diff job not finished !", x.State, x.Errors, indexException);
                });

                // Retrieve all the results from property if only one job was successfully completed
                if (diffJobs.Count(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.FINISHED) == 1)
                {
                    DiffJobStatus diffJob = diffJobs.First();
                    string diffId = diffJob.DiffId;
                    string diffQueryId = diffJob.QueryId;
                    // Per-object details are fetched only when the job's stats report at least one
                    // modified, added or removed object.
                    if ((diffJob.Stats.Modified > 0) || (diffJob.Stats.Added > 0) || (diffJob.Stats.Removed > 0))
                    {
                        // Collect the changed objects manually:
                        // Step1 : Collect fields details to be able to lookup props (name and category) by matching keys
                        // Step2 : Read the diff properties one by one and compare previous and current values
                        // Step3 : Create changeInfo and add it to the return object        
                        List<ChangeInfo> collectionChanges = await CollectChangesForModifiedObjectsManually(projectUid, nReferenceId, diffId, diffQueryId);
                        changes.ElementChanges = collectionChanges;
                    }
                }
            }

            return changes;
        }

        /// <summary>
        /// Builds both proxies from the current client configuration and records its environment in
        /// the shared field. The access token is supplied through a delegate rather than a fixed
        /// string.
        /// </summary>
        private void InitializeTracker()
        {
            // Configure endpoints to Forge living within this plugin project scope Engine.Client.ForgeAPIConfiguration
            if (Engine.Client != null && 
                Engine.Client.ForgeAPIConfiguration != null)
            {
                SvcEnvironment = Engine.Client.ForgeAPIConfiguration.Environment;

                var httpClient = new HttpClient(new ForgeClientDelegatingHandler(() => { return Engine.Client.ForgeAPIConfiguration.AccessToken; }));
                ForgeApiEndpoints objApiEndpoints = new ForgeApiEndpoints(SvcEnvironment);

                httpClient.BaseAddress = objApiEndpoints.ConstructionIndexBasePath;
                _indexSvcClientProxy = new IndexClientV2Proxy(httpClient);
                _itemsApiClient = new ItemsApiProxy(objApiEndpoints.BasePath);
            }
        }

        #region --- Helper sub routines ---
        /// <summary>
        /// Removes every "b." occurrence before parsing. Example: "b.&lt;guid&gt;" becomes
        /// "&lt;guid&gt;". When the id is blank or unparsable, Guid.Empty is returned.
        /// </summary>
        private static Guid GetGUIDFromProjectId(string strProjectId)
        {
            Guid projGuid = Guid.Empty;
            if (!string.IsNullOrWhiteSpace(strProjectId))
            {
                Guid.TryParse(strProjectId.Replace(@"b.", string.Empty), out projGuid);
            }
            return projGuid;
        }

        /// <summary>
        /// Posts the same index request repeatedly and reads each returned status batch. Polling
        /// stops as soon as any job reports FAILED, when no job is in progress, or when the post
        /// count runs out. With a timeout of zero or less, exactly one post is made, and the last
        /// batch is returned as is.
        /// </summary>
        private async Task<List<IndexJobStatus>> PostIndexJobAndWait(Guid projUid, IndexVersionsQueryRequest req, double timeoutSecs)
        {
            List<IndexJobStatus> indexJobs = new List<IndexJobStatus>();
            bool failures = false;
            int nCount = (timeoutSecs > 0) ? _postJobMaxCount : 0 ;
            int numJobsInProgress = 0;
            IndexJobStatusBatch jobStatusBatch = null;

            do
            {
                jobStatusBatch = await _indexSvcClientProxy.IndexingServiceClient.PostIndexJobsBatchStatusAsync(Batch: false, body: req, projectId: projUid).ConfigureAwait(true);
                numJobsInProgress = jobStatusBatch.Indexes.Where(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.INPROGRESS).Count();
                failures = jobStatusBatch.Indexes.Where(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.FAILED).Count() > 0;
                if (!failures && numJobsInProgress > 0)
                {
                    // Each wait is a tenth of the timeout, matching the ten-post limit so the
                    // whole loop spans roughly the timeout.
                    await Task.Delay(TimeSpan.FromSeconds(timeoutSecs / 10));
                }
                nCount--;
            }
            while (!failures && (numJobsInProgress > 0) && (nCount > 0));
            if (jobStatusBatch != null)
            {
                indexJobs = jobStatusBatch.Indexes;
            }
            return indexJobs;
        }

        /// <summary>
        /// Same polling scheme as PostIndexJobAndWait, applied to the diff job request and its
        /// Diffs list.
        /// </summary>
        private async Task<List<DiffJobStatus>> PostDiffJobAndWait(Guid projUid, DiffVersionsQueryRequest req, double timeoutSecs)
        {
            bool failures = false;
            int nCount = (timeoutSecs > 0) ? _postJobMaxCount : 0;
            List<DiffJobStatus> diffJobs = new List<DiffJobStatus>();
            int numJobsInProgress = 0;
            DiffJobStatusBatch jobStatusBatch = null;
            do
            {
                jobStatusBatch = await _indexSvcClientProxy.IndexingServiceClient.PostDiffJobsBatchStatusAsync(Batch: false, body: req, projectId: projUid).ConfigureAwait(true);
                numJobsInProgress = jobStatusBatch.Diffs.Where(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.INPROGRESS).Count();
                failures = jobStatusBatch.Diffs.Where(x => x.State == Autodesk.Nucleus.Index.Entities.V2.JobState.FAILED).Count() > 0;
                if (!failures && numJobsInProgress > 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(timeoutSecs / 10));
                }
                nCount--;
            }
            while (!failures && (numJobsInProgress > 0) && (nCount > 0));
            if (jobStatusBatch != null)
            {
                diffJobs = jobStatusBatch.Diffs;
            }
            return diffJobs;
        }

        private async Task<string> CollectChangesForModifiedObjects(Guid projUid, string diffJobId)
        {
            // Retrieves diff prop and field json blob 
            string ret = string.Empty;
            DiffIndexDef def = await _indexSvcClientProxy.IndexingServiceClient.GetDiffPropertiesAsync(projectId: projUid, jobId: diffJobId).ConfigureAwait(true);
            if (def != null)
            {
                _ = def.Prev;
                await _indexSvcClientProxy.IndexingServiceClient.GetDiffFieldsAsync(projectId: projUid, jobId: diffJobId).ConfigureAwait(true);
            }

            return ret;
        }

        /// <summary>
        /// Maps the service's diff type to the stored change type. Any value other than ADD, REMOVE
        /// or MODIFY becomes None.
        /// </summary>
        private ChangeTypeEnum GetChangeTypeFromDiffType(DiffType diffType)
        {
            ChangeTypeEnum retChanged = ChangeTypeEnum.None;
            switch (diffType)
            {
                case DiffType.ADD:
                    retChanged = ChangeTypeEnum.Add;
                    break;
                case DiffType.REMOVE:
                    retChanged = ChangeTypeEnum.Del;
                    break;
                case DiffType.MODIFY:
                    retChanged = ChangeTypeEnum.Change;
                    break;
            }
            return retChanged;
        }

        /// <summary>
        /// Loads the field map first so property keys can be turned into category and name. It then
        /// reads the diff properties text as a stream of concatenated JSON documents, one
        /// DiffIndexDef each, and skips entries without an ExternalId. ADD entries carry only their
        /// change type. REMOVE and MODIFY entries also get property changes and, when the geometry
        /// hash changed, bounding boxes.
        /// </summary>
        private async Task<List<ChangeInfo>> CollectChangesForModifiedObjectsManually(Guid projUid, int nReferenceId, string diffJobId, string queryId)
        {
            List<ChangeInfo> changesDetails = new List<ChangeInfo>();
            Dictionary<string, KeyValuePair<string, string>> fieldPropKey2PropCategoryAndName = await GetAllPropertiesFields(projUid, diffJobId);

            using (StringReader stringReader = new StringReader(await _indexSvcClientProxy.GetDiffPropertiesAsync(projUid, diffJobId, queryId)))
            using (JsonTextReader jsonReader = new JsonTextReader(stringReader) { SupportMultipleContent = true })
            {
                JsonSerializer serializer = new JsonSerializer();
                // SupportMultipleContent lets the reader move on to the next top-level document
                // after each Deserialize call consumes one.
                while (jsonReader.Read())
                {
                    DiffIndexDef diffDef = serializer.Deserialize<DiffIndexDef>(jsonReader);
                    if (diffDef.ExternalId != null)
                    {
                        ChangeTypeEnum diffType = GetChangeTypeFromDiffType(diffDef.Type);
                        ChangeInfo changeUnit = new ChangeInfo(nReferenceId, diffDef.ExternalId, diffType);

                        if (diffDef.Type == DiffType.REMOVE || diffDef.Type == DiffType.MODIFY)
                        {
                            IDictionary<string, Newtonsoft.Json.Linq.JToken> prevProps = diffDef.Prev.Props as IDictionary<string, JToken>;
                            IDictionary<string, Newtonsoft.Json.Linq.JToken> curProps = diffDef.Props as IDictionary<string, JToken>;
                            if (prevProps != null)
                            {
                                // Only keys present in the previous properties are examined, and
                                // keys missing from the field map are ignored. A value absent from
                                // the current properties compares as an empty string. Example:
                                // previous "p1":"10", current "p1":"12", and field p1 mapped to
                                // (Dimensions, Length) add a change from "10" to "12".
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> itm in prevProps)
                                {
                                    string key = itm.Key;
                                    KeyValuePair<string, string> PropDetails;
                                    if (fieldPropKey2PropCategoryAndName.TryGetValue(key, out PropDetails))
                                    {
                                        string cat = PropDetails.Key;
                                        string name = PropDetails.Value;
                                        string from = (itm.Value != null) ? itm.Value.ToString() : string.Empty;
                                        Newtonsoft.Json.Linq.JToken ret = null;
                                        if (curProps != null)
                                        {
                                            curProps.TryGetValue(key, out ret);
                                        }
                                        string to = (ret != null) ? ret.ToString() : string.Empty;

                                        if (from != to)
                                        {
                                            changeUnit.AddPropertyChange(cat, name, from, to);
                                        }
                                    }
                                }
                            }

                            // Check for Hash changes
                            if (diffDef.GeomHash != diffDef.Prev.GeomHash)
                            {
                                BoundingBox prevGeom = null;
                                BoundingBox curGeom = null;

                                if (diffDef.Prev.BboxMin != null && diffDef.Prev.BboxMax != null)
                                {
                                    prevGeom = new BoundingBox(new BoundingBox.Point(diffDef.Prev.BboxMin.X, diffDef.Prev.BboxMin.Y, diffDef.Prev.BboxMin.Z),
                                        new BoundingBox.Point(diffDef.Prev.BboxMax.X, diffDef.Prev.BboxMax.Y, diffDef.Prev.BboxMax.Z));
                                }
                                if (diffDef.BboxMin != null && diffDef.BboxMax != null)
                                {
                                    curGeom = new BoundingBox(new BoundingBox.Point(diffDef.BboxMin.X, diffDef.BboxMin.Y, diffDef.BboxMin.Z),
                                        new BoundingBox.Point(diffDef.BboxMax.X, diffDef.BboxMax.Y, diffDef.BboxMax.Z));
                                }
                                if (prevGeom != null)
                                {
                                    changeUnit.GeomChange = new KeyValuePair<BoundingBox, BoundingBox>(prevGeom, curGeom);
                                }

                            }
                        }
                        if (null != changeUnit)
                        {
                            changesDetails.Add(changeUnit);
                        }
                    }
                }
            }
            return changesDetails;
        }


        /// <summary>
        /// Builds a map from field key to (category, name) from the streamed field definitions.
        /// Dictionary.Add throws ArgumentException if two definitions share a key.
        /// </summary>
        private async Task<Dictionary<string, KeyValuePair<string, string>>> GetAllPropertiesFields(Guid projUid, string diffJobId)
        {
            Dictionary<string, KeyValuePair<string, string>> fieldsDef = new Dictionary<string, KeyValuePair<string, string>>();
            using (StringReader stringReader = new StringReader(await _indexSvcClientProxy.GetDiffFieldsAsync(projUid, diffJobId)))
            using (JsonTextReader jsonReader = new JsonTextReader(stringReader) { SupportMultipleContent = true })
            {
                JsonSerializer serializer = new JsonSerializer();
                while (jsonReader.Read())
                {
                    FieldsDef fieldDef = serializer.Deserialize<FieldsDef>(jsonReader);
                    fieldsDef.Add(fieldDef.Key, new KeyValuePair<string, string>(fieldDef.Category, fieldDef.Name));
                }
            }
            return fieldsDef;
        }

        /// <summary>
        /// Copies each top-level property of the query into AdditionalProperties, so the default
        /// query yields one entry, "$or", holding its JArray. A null query gives null.
        /// </summary>
        private SqlBinaryExpression GetSqlBinaryExpression(JObject query)
        {
            SqlBinaryExpression retSqlBinaryExpression = null;
            if (query != null)
            {
                Dictionary<string, object> additionProps = new Dictionary<string, object>();
                foreach (var jProp in query.Properties())
                {
                    additionProps[jProp.Name] = jProp.Value;
                }
                retSqlBinaryExpression = new SqlBinaryExpression()
                {
                    AdditionalProperties = additionProps
                };

            }
            return retSqlBinaryExpression;

        }

        /// <summary>
        /// Builds a message from errMsg plus each error's title and detail. It throws
        /// NucleusJobProcessingException for INPROGRESS and NucleusJobFailedException for FAILED,
        /// and returns without throwing for every other state.
        /// </summary>
        private void CheckJobStatusAndThrowException(string errMsg, JobState state, List<ResourceError> errors = null, Exception innerException = null)
        {
            StringBuilder sbErrMsg = new StringBuilder(errMsg);
            if(errors != null)
            {
                sbErrMsg.AppendLine(Environment.NewLine + "Additional error information");
                foreach(ResourceError err in errors)
                {
                    sbErrMsg.AppendLine("Title :" + err.Title + Environment.NewLine + "Details: " + err.Detail);
                }
            }
            Exception excep = null;
            switch (state)
            {
                case Autodesk.Nucleus.Index.Entities.V2.JobState.INPROGRESS:
                    excep = new NucleusJobProcessingException(sbErrMsg.ToString(), innerException);
                    break;
                case Autodesk.Nucleus.Index.Entities.V2.JobState.FAILED:
                    excep = new NucleusJobFailedException(sbErrMsg.ToString(), innerException);
                    break;
            }
            if (excep != null) throw excep;
        }
        #endregion

        /// <summary>
        /// Removes the stored change identified by this reference and external id, then raises the
        /// matching association's Version to the reference's LastKnownVersion if it is lower.
        /// Example: association at version 2 and LastKnownVersion 5 gives version 5. The return
        /// value reports only the removal.
        /// </summary>
        public bool AcknowledgeObjectChanges(string strLBProjectId, int nReferenceId, string externalId)
        {
            IChangesRepository changesD = Engine.GetChangesRepository(strLBProjectId);
            if (changesD == null)
            {
                throw new InvalidOperationException("Unable to access changes repository");
            }

            bool retVal = changesD.Remove(new ChangeInfo()
            {
                ReferenceId = nReferenceId,
                ExternalId = externalId
            });

            IAssociationsRepository assoc = Engine.GetAssociationsRepository(strLBProjectId);
            if (assoc == null)
            {
                throw new InvalidOperationException("Unable to access associations repository");
            }

            // External ids are matched case-insensitively, and the first match is used.
            Association associated = assoc.FindByExternalReferenceId(nReferenceId)
                .Where(x => string.Compare(x.ExternalId, externalId, true) == 0).FirstOrDefault();
            if (associated != null)
            {
                IReferencesRepository refs = 
                    Engine.GetReferencesRepository(strLBProjectId);
                if (refs == null)
                {
                    throw new InvalidOperationException("Unable to access references repository");
                }

                Reference rf = refs.FindById(nReferenceId);
                if(rf != null && associated.Version < rf.LastKnownVersion)
                {
                    associated.Version = rf.LastKnownVersion;
                }
            }

            // Update runs for any matching association, even when its version was already current.
            if (associated != null) assoc.Update(associated);

            return retVal;
        }
    }
}
