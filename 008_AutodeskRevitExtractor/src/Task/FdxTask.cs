/*
 * Exports the Revit document's properties to FDX by passing Document.Export an exchange query URL
 * and a set of FDX export options. The constructor resolves the stack namespace and the OAuth base
 * URL, starts a shared service collection with retry handling, and loads a key/secret credential.
 * Run then builds the options, which may query the data model API for a previous revision to
 * decide on incremental export. It also registers a placeholder property database, installs an
 * OAuth token callback built from the credential, and exports. Every service registration goes
 * into the one _serviceCollection, so each later provider build also sees the earlier
 * registrations. The result is reported as a part status and, when several processes run, also
 * sent over IPC.
 */
using System;
using System.Net.Http;
using Autodesk.BlueGlue.SystemRecovery;
using Autodesk.Extensions;
using Autodesk.Extensions.Http.ForgeOAuth;
using Autodesk.Extensions.Http.ForgeRetry;
using Autodesk.Extensions.Http.ForgeTwoLegged;
using Autodesk.ExtractorUtility;
using Autodesk.RevitExtractor.ApiClient;
using Autodesk.Revit.DB;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using RVT2LMV;

namespace Autodesk.RevitExtractor.Task
{
    /// <summary>
    /// The credential is fetched in the constructor, so creating the task can already fail or wait
    /// on a network call, before Run is ever reached.
    /// </summary>
    class FdxTask : AbstractTask
    {
        private Credential _credential;
        private readonly StackNamespace _stackNamespaceId;
        private readonly IServiceCollection _serviceCollection;
        private readonly string _forgeOAuthBaseUrl;
        /// <summary>
        /// Caches the answer of IsIncrementalExport: it is null until the first query and then
        /// holds the stored result, so the remote lookup is made only once.
        /// </summary>
        private bool? _isIncrementalExport;

        public FdxTask(TaskContext context) : base(context, "Export properties to FDX.")
        {
            // The stack namespace and the OAuth base URL derived from it are both validated by
            // Check before anything else uses them.
            _stackNamespaceId = Context.IndexJSON.StackNamespaceIdFromDbStorageUrn;
            Check.IsNotNullOrWhitespace(_stackNamespaceId?.Value, nameof(_stackNamespaceId));

            _forgeOAuthBaseUrl = Config.ForgeOAuthBaseUrl(_stackNamespaceId);
            Check.IsNotNullOrWhitespace(_forgeOAuthBaseUrl, nameof(_forgeOAuthBaseUrl));

            _serviceCollection = new ServiceCollection();
            // the retry handler to check FDXS's exchange query API.
            _serviceCollection.AddForgeRetryHandlerServices();
            // the retry handler to get credentials for two-legged to call FDXS's two-legged API.
            // it is used to check whether a property database in FDX was exported from the same version of Revit file previously
            // so we can do incremental export explicitly.
            _serviceCollection.AddHttpClient<IForgeOAuthClient, ForgeOAuthClient>(x => x.BaseAddress = new Uri(ForgeOAuthBaseUrl)).AddForgeRetryHandler();

            // Must come after the namespace is set, because when the options carry no key and
            // secret, the credential service URL is looked up by StackNamespaceId.
            InitCredential();
        }
        public override bool IsEnabled()
        {
            return true;
        }

        /// <summary>
        /// Unless the answer is already cached, this registers a two-legged handler with read scope
        /// from the credential and a data model client on the FDX exchange base URL. It then asks
        /// for the last revision of the property-DB storage URN. Any non-empty URN means an earlier
        /// export exists, so the export is incremental.
        /// </summary>
        public bool IsIncrementalExport()
        {
            if (_isIncrementalExport != null) return _isIncrementalExport.Value;
            _serviceCollection.AddForgeTwoLeggedHandlerServices(new ForgeTwoLeggedConfig { AccessKey = _credential.Key, Secret = _credential.Secret, Scope = "data:read" });
            var fdxBaseUrl = Config.FdxExchangeBaseUrl(StackNamespaceId);
            Check.IsNotNullOrWhitespace(fdxBaseUrl, "FdxBaseUrl");
            _serviceCollection.AddHttpClient<IDataModelApiClient, DataModelApiClient>(x => x.BaseAddress = new Uri(fdxBaseUrl)).AddForgeTwoLeggedHandler().AddForgeRetryHandler();
            // A new provider is built from the shared collection, so it also contains the retry
            // and OAuth registrations made in the constructor.
            var dataModelApiClient = _serviceCollection.BuildServiceProvider().GetRequiredService<IDataModelApiClient>();
            var previousDataModelVersionUrn = dataModelApiClient.GetLastRevisionAsync(IndexJSON.PropertyDbStorageUrn).Result;
            _isIncrementalExport = !string.IsNullOrEmpty(previousDataModelVersionUrn);
            return _isIncrementalExport.Value;
        }

        /// <summary>
        /// Builds options that name no specific view, take the source file version URN from the
        /// Base64-decoded Seed, and leave geometry properties out.
        /// </summary>
        private FDXExportOptions CreateExportOptions()
        {
            var options = new FDXExportOptions
            {
                ViewId = ElementId.InvalidElementId,
                SourceFileVersionUrn = StringHelper.Base64Decode(Context.IndexJSON.Seed),
                // It's arguable, but currently FDXS prefers to not include properties of geometry which are not exported in Design BIM.
                ShouldExportGeometry = false,
            };
            // the fdx task handles elements and their element types except the linked document ones.
            options.SetElementFilter(new LogicalOrFilter(new ElementIsElementTypeFilter(), new ElementIsElementTypeFilter(true)));

            // ForceFullPropertyDbExport short-circuits the AND, so when it is set
            // IsIncrementalExport is never called and no remote lookup or two-legged registration
            // happens.
            options.IsIncrementalExport = !IndexJSON.ForceFullPropertyDbExport && IsIncrementalExport();
            // A JSON log is written only when FDX logging is enabled in Config and the options
            // give a log directory; the file name ends with the local time in yyMMdd-HHmmss form.
            if (Config.EnableFdxLog && !string.IsNullOrEmpty(Context.Options.LogPath))
            {
                var suffix = DateTime.Now.ToString("yyMMdd-HHmmss");
                options.LogOutputPath = System.IO.Path.Combine(Options.LogPath, $"FdxLog-{suffix}.json");
            }
            return options;
        }

        /// <summary>
        /// errorMsg starts as a failure and switches to success only after Document.Export returns
        /// true, so an exception or a false result leaves the failure code for the finally block.
        /// </summary>
        public override void Run()
        {
            FDXExportOptions options = null;
            var errorMsg = new StatusReportMsg
            {
                Message = "Failed to export property database to FDX.",
                ErrorCode = ErrorCodes.PROCESS_REVIT_COMMAND_RETURN_FAILED,
                Code = "ERROR"
            };
            // Computed before the try so the catch can log it; it is null when the FDX base URL
            // cannot be resolved.
            var exchangeQueryUrl = GetExchangeQueryUrl();
            // Starts a watchdog limited to ExportPropertyDbToUrnTimeout seconds; the finally block
            // stops it whether the export succeeds, fails or throws.
            var timeBomb = AppWatcher.GetInstance().NewBomb(
                "PropertyDb_To_Urn_Export_Timeout",
                Config.ExportPropertyDbToUrnTimeout,
                $"Export Property database to urn:{Context.IndexJSON.PropertyDbStorageUrn} within {Config.ExportPropertyDbToUrnTimeout} seconds.");
            try
            {
                options = CreateExportOptions();
                // A DummyDbManager for the property-DB storage URN is built and handed to
                // PropDbHospice for this document before the export runs.
                IDbManager dbManager = new DummyDbManager(Document, Options.RvtPath, Context.IndexJSON.PropertyDbStorageUrn);
                dbManager.ConstructPropertyDB();
                PropDbHospice.Instance().AddDbManager(Document, dbManager);
                // Primary track should be able to call FDXS API to query latest version.
                // It also validate OAuth credentials are correct.
                SetupOAuth2TokenAccessor();
                Log.Info($"Exporting with SourceFileVerionUrn = {options.SourceFileVersionUrn}, ExchangeQueryUrl = {exchangeQueryUrl}, IsIncremental = {options.IsIncrementalExport}.");
                // The token callback has to be registered before Export, because it supplies
                // tokens built from the credential.
                bool isExportSucceed = Document.Export(exchangeQueryUrl, options);
                if (isExportSucceed)
                {
                    errorMsg.Message = "Export property database to FDX successfully.";
                    errorMsg.ErrorCode = ErrorCodes.SUCCESS;
                    errorMsg.Code = null;
                    Log.Info("Export properties to FDX successfully.");
                    // With more than one process, a DBTaskObjectIDsMsg flagged true is sent over
                    // IPC after success.
                    if (Context.Options.ProcessNum != 1)
                    {
                        var message = MessageFactory.ToJson(new DBTaskObjectIDsMsg(true));
                        Context.IPCClient.SendMessage(message, true);
                    }
                }
                else
                    Log.Error("Failed to export properties to FDX.");
            }
            catch (Exception ex)
            {
                Log.Error($"Error exporting properties to FDX with with SourceFileVerionRun = {options?.SourceFileVersionUrn}, ExchangeQueryUrl = {exchangeQueryUrl}", ex);
                errorMsg.Message = "Failed to export property database to FDX for exception: " + ex.Message + ".";
                // Rethrows after recording the exception text; the finally block still runs with
                // the failure code.
                throw;
            }
            finally
            {
                // In multi-process runs, a failure turns off postPropDb and sends a
                // DBTaskObjectIDsMsg flagged false. The status report and the watchdog stop happen
                // on every path.
                if (Context.Options.ProcessNum != 1 && errorMsg.ErrorCode != ErrorCodes.SUCCESS)
                {
                    Context.Options.postPropDb = false;
                    var message = MessageFactory.ToJson(new DBTaskObjectIDsMsg(false));
                    Context.IPCClient.SendMessage(message, true);
                }

                ReportPartStatusChanged(errorMsg);
                AppWatcher.GetInstance().StopBomb(timeBomb);
            }
        }

        public StackNamespace StackNamespaceId => _stackNamespaceId;

        public string ForgeOAuthBaseUrl => _forgeOAuthBaseUrl;

        private void InitCredential()
        {
            // If either the key or the secret is missing from the options, both are taken from the
            // credential service at CredentialUrl, and a half-supplied pair is ignored. Either
            // way, the key and secret are then checked for null.
            if (string.IsNullOrEmpty(Context.Options.CredentialKey) || string.IsNullOrEmpty(Context.Options.CredentialSecret))
            {
                var credentialUrl = Config.CredentialUrl(StackNamespaceId);
                Check.IsNotNullOrWhitespace(credentialUrl, nameof(credentialUrl));
                IWorkerJarApiClient client = new WorkerJarApiClient(new HttpClient(), credentialUrl);
                _credential = client.GetCredential(true);
                Check.IsNotNull(_credential, "_credential");
            }
            else
            {
                _credential = new Credential
                {
                    Key = Context.Options.CredentialKey,
                    Secret = Context.Options.CredentialSecret
                };
            }
            Check.IsNotNull(_credential.Key, "Key");
            Check.IsNotNull(_credential.Secret, "Secret");
        }

        private void SetupOAuth2TokenAccessor()
        {
            // Adds the OAuth API client to the shared collection and builds a fresh provider. The
            // client is wrapped, together with the credential, in an AccessTokenCallback and
            // registered with Revit's web services singleton.
            _serviceCollection.AddHttpClient<IForgeOAuthApiClient, ForgeOAuthApiClient>(x => x.BaseAddress = new Uri(ForgeOAuthBaseUrl)).AddForgeRetryHandler();
            var forgeOAuthApiClient = _serviceCollection.BuildServiceProvider().GetRequiredService<IForgeOAuthApiClient>();

            var adWebServicesInstance = Autodesk.Revit.AdWebServicesBase.GetInstance();
            Check.IsNotNull(adWebServicesInstance, "adWebServicesInstance");
            adWebServicesInstance.RegisterAccessTokenCallback(
                new AccessTokenCallback(forgeOAuthApiClient, _credential));
            var userId = IndexJSON.UserId;
            Check.IsNotNullOrWhitespace(userId, "userId");
            // The user ID from IndexJSON must be non-blank; the display name passed with it is a
            // fixed placeholder.
            adWebServicesInstance.SetUser(userId, "ExtractorDefaultUserName"); // the 2nd argument is not used for now.
            Log.Info("Register OAuth2 token callback.");
        }

        /// <summary>
        /// Returns the FDX exchange base URL followed by /exchanges and a filter that matches
        /// attribute.exchangeFileUrn to the property-DB storage URN. When the base URL is empty or
        /// its lookup throws, the error is logged and null is returned instead of an exception.
        /// </summary>
        private string GetExchangeQueryUrl()
        {
            var urn = Context.IndexJSON.PropertyDbStorageUrn;
            string exchangeQueryUrl = null;
            try
            {
                string fdxsExchangeBaseUrl = Config.FdxExchangeBaseUrl(StackNamespaceId);
                if (!string.IsNullOrEmpty(fdxsExchangeBaseUrl))
                    exchangeQueryUrl = fdxsExchangeBaseUrl + "/exchanges?filters=attribute.exchangeFileUrn==" + urn;
                else
                    Log.Error($"Can not get FDXS query endpoint with setting key {StackNamespaceId}");
            }
            catch (Exception ex)
            {
                Log.Error("Can not get FDXS query endpoint with exchange " + urn, ex);
            }

            return exchangeQueryUrl;
        }
    }
}
