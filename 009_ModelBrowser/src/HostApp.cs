using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using ModelBrowser.Journal;
using Newtonsoft.Json;
using Autodesk.Revit.UI;
using Autodesk.RevitApplicationHome.Utilities;
using ModelBrowserDB.C4R;
using ModelBrowserAdp;
using UIFrameworkServices;

namespace ModelBrowser
{
    /// <summary>
    /// Represents the class viewable to the javascript side
    /// All properties, variables, and functions have to be exposed to COM
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class HostApp : IEventObserver
    {
        /// <summary>
        /// Set by the page through SetJavaScriptCallback after each load, and handed to the browser
        /// adapter on every event. Null until the page registers it.
        /// </summary>
        private object m_eventStub;

        /// <summary>
        /// Identity that EventDispatcher uses for its duplicate check and for removal.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        private readonly ContentControl m_UIControl;

        /// <summary>
        /// One client per HostApp, shared by every concurrent request from the page.
        /// </summary>
        private readonly VersioningServiceClient m_VersioningServiceClient = new VersioningServiceClient();

        private readonly ManagementServiceClient m_ManagementServiceClient = new ManagementServiceClient();

        ///<summary>
        /// Constructor
        ///</summary>
        public HostApp(ContentControl control)
        {
            m_UIControl = control;
        }

        #region Methods implementing web interface

        /// <summary>
        /// Check if the login with valid credentials has been completed
        /// @JavaScript. Call window.external.IsLoginValid(); Return response;
        /// </summary>
        public bool IsLoginValid() 
        {
            // During journal playback the login is always reported invalid, whatever the real
            // sign-in state.
            if (UIFrameworkServices.JournalService.filePlaying())
            {
                return false;
            }

            return Utility.IsLoginValid();
        }

        /// <summary>
        /// Login sequence which logs in the user only if valid credentials do not exist
        /// @JavaScript. Call window.external.Login();
        /// </summary>
        public void Login()
        {
            // Starts the host sign-in only when IsLoginValid is false, which includes journal
            // playback.
            if (!IsLoginValid())
            {
                Autodesk.Revit.AdWebServicesBaseUI.GetInstance().Login();
            }
        }

        /// <summary>
        /// Handler for SaveAsDialog OnOK event
        /// @JavaScript. Call window.external.SaveAsDialogOnOK(item);
        /// </summary>
        public void SaveAsDialogOnOK(IDictionary<string, object> modelPathJson)
        {
            // Queued with BeginInvoke, so this returns before OnOK runs on the UI thread. Does
            // nothing if the control is null.
            m_UIControl?.Dispatcher.BeginInvoke(new Action(() =>
            {
                SaveAsDialogHelper.OnOK(m_UIControl, modelPathJson);
            }), null);
        }

        /// <summary>
        /// Handler for SaveAsDialog OnCancel event
        /// @JavaScript. Call window.external.SaveAsDialogOnCancel();
        /// </summary>
        public void SaveAsDialogOnCancel()
        {
            m_UIControl?.Dispatcher.BeginInvoke(new Action(() =>
            {
                SaveAsDialogHelper.OnCancel(m_UIControl);
            }), null);
        }

        /// <summary>
        ///  Get the OAuth2AccessToken for the current logged in user
        ///  @JavaScript. Call window.external.GetOAuth2Token();
        /// </summary>
        public string GetOAuth2Token()
        {
            string accessToken = null;

            Autodesk.Revit.AdWebServicesBase adWebServices = Autodesk.Revit.AdWebServicesBase.GetInstance();
            if (adWebServices != null)
            {
                accessToken = adWebServices.GetOAuth2AccessToken();
            }

            // A null or empty token is raised as an exception rather than returned as an empty
            // string.
            if (accessToken == null || accessToken.Length == 0)
            {
                throw new Exception("GetOAuth2Token failed");
            }
            else
            {
                return accessToken;
            }
        }

        /// <summary>
        ///  Get the UserId for the current logged in user
        ///  @JavaScript. Call window.external.GetUserId();
        /// </summary>
        public string GetUserId()
        {
            string userId = null;
            
            Autodesk.Revit.AdWebServicesBase adWebServices = Autodesk.Revit.AdWebServicesBase.GetInstance();
            if (adWebServices != null)
            {
                userId = adWebServices.GetUserId();
            }
            else
            {
                // Throws only when the service instance is missing. A null user id from the
                // service is returned unchanged.
                throw new Exception("GetUserId failed");
            }
            return userId;
        }

        /// <summary>
        ///  Check whether the current logged in user is using staging server
        ///  @JavaScript. Call window.external.IsUsingStagingServer();
        /// </summary>
        public bool IsUsingStagingServer()
        {
            // Reports non-staging (false) when no web services instance exists.
            bool isUsingStagingServer = false;

            Autodesk.Revit.AdWebServicesBase adWebServices = Autodesk.Revit.AdWebServicesBase.GetInstance();
            if (adWebServices != null)
            {
                isUsingStagingServer = adWebServices.IsUsingStagingServer();
            }

            return isUsingStagingServer;
        }
        
        /// <summary>
        /// Get p360  stack type
        /// @JavaScript: call window.external.GetC4RStackType();
        /// </summary>
        public string GetC4RStackType()
        {
            return Utility.GetC4RStackType().ToString();
        }

        /// <summary>
        /// Get the C4R gateway url
        /// @JavaScript. Call window.external.GetC4RGatewayUrl();
        /// </summary>
        public string GetC4RGatewayUrl()
        {
            return Utility.getC4RGatewayUrl();
        }

        /// <summary>
        /// Get the C4R versioning url
        /// @JavaScript. Call window.external.GetC4RVersioningUrl();
        /// </summary>
        public string GetC4RVersioningUrl()
        {
            return Utility.getC4RVersioningUrl();
        }

        /// <summary>
        /// Get the C4R gateway url per region map
        /// @JavaScript. Call window.external.GetC4RGatewayUrlPerRegionMap();
        /// </summary>
        public string GetC4RGatewayUrlPerRegionMap()
        {
            // The map is serialized to a JSON string, which the page parses.
            return JsonConvert.SerializeObject(Utility.getC4RGatewayUrlPerRegionMap());
        }

        /// <summary>
        /// Get the C4R versioning url per region map
        /// @JavaScript. Call window.external.GetC4RVersioningUrlPerRegionMap();
        /// </summary>
        public string GetC4RVersioningUrlPerRegionMap()
        {
            return JsonConvert.SerializeObject(Utility.getC4RVersioningUrlPerRegionMap());
        }

        /// <summary>
        /// Get the C4R model url per region map
        /// @JavaScript. Call window.external.GetC4RModelUrlPerRegionMap();
        /// </summary>
        public string GetC4RModelUrlPerRegionMap()
        {
            return JsonConvert.SerializeObject(Utility.getC4RModelUrlPerRegionMap());
        }

        /// <summary>
        /// Get the C4R Docs url per region map
        /// @JavaScript. Call window.external.GetDocsUrlPerRegionMap();
        /// </summary>
        public string GetDocsUrlPerRegionMap()
        {
            return JsonConvert.SerializeObject(Utility.getDocsUrlPerRegionMap());
        }

        /// <summary>
        /// Check if user is authorized to use Revit on C4R. The C4R activation is required.
        /// @JavaScript. Call window.external.CheckUserAuthorization();
        /// </summary>
        public void CheckUserAuthorization()
        {
            Utility.CheckUserAuthorization();
        }

        /// <summary>
        /// Open the selected cloud model
        /// @JavaScript: call window.external.OpenModel();
        /// </summary>
        public void OpenModel(string action, string item)
        {
            // Java script runs on a separate thread not the Revit Api context, therefore, need to make request to Revit
            // to perform the open operation.
            if (!OpenModelWorker.OpenModel(m_UIControl, action, item))
            {
                // Any false result from the external events manager is raised to the caller as
                // this exception.
                throw new Exception("Open cloud model failed"); 
            }
        }

        /// <summary>
        /// Post Revit master view command.
        /// @JavaScript: call window.external.PostCommand();
        /// </summary>
        public void PostCommand(string cmd)
        {
            // Queued asynchronously. The command runs on the UI thread after this returns, and its
            // outcome is not reported back.
            m_UIControl?.Dispatcher.BeginInvoke(new Action(() =>
            {
                PostCommandHelper.Execute(cmd);
            }), Array.Empty<object>());
        }

        /// <summary>
        /// Launch help.
        /// @JavaScript: call window.external.LaunchHelp();
        /// </summary>
        public void LaunchHelp(string contextID)
        {
            // Context ids and plain urls go through the same help launcher; only the type flag
            // differs.
            ContextualHelp help = new ContextualHelp(ContextualHelpType.ContextId, contextID);
            help.Launch();
        }

        /// <summary>
        /// Launch url.
        /// @JavaScript: call window.external.LaunchUrl();
        /// </summary>
        public void LaunchUrl(string url)
        {
            ContextualHelp help = new ContextualHelp(ContextualHelpType.Url, url);
            help.Launch();
        }

        /// <summary>
        /// Get all recent files that  includes both cloud models and local files.
        /// @JavaScript: call window.external.GetAllRecentFiles();
        /// </summary>
        public string GetAllRecentFiles(bool byGroup = true)
        {
            // The dispatcher is null when the control is null. The result is indented JSON with
            // one object per recent file.
            List<RevitFileInfo> modelList = RecentFilesUtil.GetAllRecentFiles(m_UIControl?.Dispatcher, byGroup);
            return JsonConvert.SerializeObject(modelList, Formatting.Indented);
        }

        /// <summary>
        /// Pin/Unpin a cloud modle,
        /// @JavaScript: call window.external.TogglePin();
        /// </summary>
        public void TogglePin(string name)
        {
            RecentFilesUtil.TogglePin(name);
        }

        // Javascript who requests the revitProductInfo info making an asynchronous request hence the second pass to avoid null reference
        public RevitProductInfo RevitProductInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the detailed product information.
        /// @JavaScript. Call window.external.GetRevitProductInfo();
        /// </summary>
        public string GetRevitProductInfo()
        {
            // Returns an empty string, not null, while product info is unavailable.
            string productInfoString = string.Empty;
            if (ModelBrowserApplication.ProductInfo != null)
            {
                productInfoString = JsonConvert.SerializeObject(ModelBrowserApplication.ProductInfo);
            }
            return productInfoString;
        }

        /// <summary>
        /// Check whether a debug name is set. 
        /// The name is set in the .ini file
        /// @JavaScript. Call window.external.IsDebugModeEnabled();
        /// </summary>
        public bool IsDebugModeEnabled(string debugModeName)
        {
            return Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet(debugModeName);
        }

        /// <summary>
        /// Retrieve the value of entry from section in the Revit ini file. If reading fails or does not exist the value of defaultValue is returned.
        /// @JavaScript. Call window.external.GetRevitIniInteger();
        /// </summary>
        public int GetRevitIniInteger(string section, string entry, int defaultValue)
        {
            return Autodesk.Revit.ApplicationServices.Application.ReadRevitIniInteger(section, entry, defaultValue);
        }

        /// <summary>
        /// Get ui language
        /// @JavaScript: call window.external.GetLanguage();
        /// </summary>
        /// return the language in which the Revit product is running
        public string GetLanguage()
        {
            // Falls back to "en" when product info is missing, as GetProductVersion below falls
            // back to "2021".
            return ModelBrowserApplication.ProductInfo?.Language ?? "en";
        }

        /// <summary>
        /// Get page size of model history
        /// @JavaScript: call window.external.GetModelHistoryPageSize();
        /// </summary>
        /// return the page size
        public int GetModelHistoryPageSize()
        {
            return CloudSettingsClient.SettingsClientWrapper.GetModelHistoryPageSize();
        }

        /// <summary>
        /// Get revit product version
        /// @JavaScript: call window.external.GetProductVersion();
        /// </summary>
        /// return the Revit product version
        public string GetProductVersion()
        {
            return ModelBrowserApplication.ProductInfo?.ProductVersion ?? "2021"; // Default fall back to 2021
        }

        /// <summary>
        /// Get default local saving folder
        /// @JavaScript: call window.external.GetDefaultLocalSavingFolder();
        /// </summary>
        /// return default local saving folder
        public string GetDefaultLocalSavingFolder()
        {
            return RecentFileProvider.GetDefaultLocalSavingFolder();
        }

        /// <summary>
        /// Check whether Recent File page is disabled.
        /// @JavaScript. Call window.external.IsRecentFilePageDisabled();
        /// </summary>
        public bool IsRecentFilePageDisabled()
        {
            return RecentFileProvider.IsRecentFilePageDisabled();
        }

        /// <summary>
        /// Check if we need to display all versions of the cloud project in global search
        /// @JavaScript: call window.external.isShowProjectsAllVersions();
        /// </summary>
        /// return whether all versions of the cloud project are shown
        public bool isShowProjectsAllVersions()
        {
            // Only the exact string "1" enables this. A missing entry or any other value means
            // false.
            string showProjAllVersions = Autodesk.Revit.ApplicationServices.Application.ReadRevitIniString("CloudModel", "ShowProjectsAllVersions");
            return "1".Equals(showProjAllVersions);
        }
        /// <summary>
        /// Check whether the current environment is a federal environment.
        /// @JavaScript. Call window.external.IsFederalEnvironment();
        /// </summary>
        /// 
        public bool IsFederalEnvironment()
        {
            return Utility.IsFederalEnvironment();
        }

        /// <summary>
        /// Returns at once; the result arrives later through onSuccess or onFailure. Analytics are
        /// recorded when the request starts, whether or not the publish succeeds.
        /// </summary>
        public void PublishModelLatestVersion(string region, string projectId, string modelId, object onSuccess, object onFailure)
        {
            PromiseHelper.Promisify(onSuccess, onFailure, async () => {
                // A malformed GUID throws inside the async action, so it reaches onFailure as its
                // message rather than throwing to the page.
                var projectGuid = new Guid(projectId);
                var modelGuid = new Guid(modelId);

                // With ConfigureAwait(false), the resolve callback may run on a thread-pool thread
                // rather than the UI thread.
                return await m_VersioningServiceClient.publishModelLatestVersionWithLinks(region, projectGuid, modelGuid).ConfigureAwait(false);
            });

            ModelBrowserAdpAnalytics.Instance.collectPulbishCloudModelData();
        }

       /// <summary>
       /// @JavaScript. Call Example: window.external.PublishModelLatestVersionWithoutLinks('US','22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0','22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0',onsuccess,onfail);
       /// </summary>   
        public void PublishModelLatestVersionWithoutLinks(string region, string projectId, string modelId, object onSuccess, object onFailure)
        {
            PromiseHelper.Promisify(onSuccess, onFailure, async () => {
                var projectGuid = new Guid(projectId);
                var modelGuid = new Guid(modelId);

                return await m_VersioningServiceClient.publishModelLatestVersionWithoutLinks(region, projectGuid, modelGuid).ConfigureAwait(false);
            });

            ModelBrowserAdpAnalytics.Instance.collectPulbishCloudModelData();
        }

        /// <summary>
        /// @JavaScript. Call window.external.GetModelLatestVersionPublishInfo('US', '22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0','22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0',onsuccess,onfail);
        /// Note: -1 returns the last version unit.
        /// </summary>
        public void GetModelLatestVersionPublishInfo(string region, string projectId, string modelId, object onSuccess, object onFailure)
        {
            PromiseHelper.Promisify(onSuccess, onFailure, async () => {
                var projectGuid = new Guid(projectId);
                var modelGuid = new Guid(modelId);

                return await m_VersioningServiceClient.getModelVersionPublishInfo(region, projectGuid, modelGuid, -1).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// @JavaScript. Call window.external.GetModelSWCStatusAsync('US', '22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0','22c78e8a-4cec-4dcd-a2b6-d27e5bd2c1f0',onsuccess,onfail);
        /// </summary>
        public void GetModelSWCStatusAsync(string region, string projectId, string modelId, object onSuccess, object onFailure) 
        {
            PromiseHelper.Promisify(onSuccess, onFailure, async () => {

                var projectGuid = new Guid(projectId);
                var modelGuid = new Guid(modelId);

                // There is no ConfigureAwait here, so the continuation resumes on the captured
                // context if one exists.
                return await m_ManagementServiceClient.getModelSWCStatusAsync(region, projectGuid, modelGuid);
            });
        }

        /// <summary>
        /// @JavaScript. Call Example: window.external.GetModelsPublishInfo("[{...},{...},{...}]",onsuccess,onfail);
        /// </summary>
        /// 
        public void GetModelsPublishInfo(string jsonString, object onSuccess, object onFailure)
        {
            // One task per model, kept in input order, so entry i of the results array belongs to
            // model i.
            IList<Task<string>> tasks = new List<Task<string>>();

            // Deserializing and GUID parsing happen synchronously, so bad JSON or a bad GUID
            // throws straight to the caller and no callback fires. An empty array yields an empty
            // results list.
            var models = JsonConvert.DeserializeObject<IList<RevitFileInfo>>(jsonString);

            foreach (var model in models)
            {
                var projectGuid = new Guid(model.ProjectGuid);
                var modelGuid = new Guid(model.ModelGuid);

                tasks.Add(m_VersioningServiceClient.getModelVersionPublishInfo(model.Region, projectGuid, modelGuid, -1));
            }

            // Failures for individual models are reported as entries in the array passed to
            // onSuccess.
            PromiseHelper.Promisify(tasks, onSuccess);
        }

        /// <summary>
        /// @JavaScript. Call Example: window.external.GetModelsSWCStatus("[{...},{...},{...}]",onsuccess,onfail);
        /// </summary>
        /// 
        public void GetModelsSWCStatus(string jsonString, object onSuccess, object onFailure)
        {
            IList<Task<string>> tasks = new List<Task<string>>();

            var models = JsonConvert.DeserializeObject<IList<RevitFileInfo>>(jsonString);

            foreach (var model in models)
            {
                var projectGuid = new Guid(model.ProjectGuid);
                var modelGuid = new Guid(model.ModelGuid);

                tasks.Add(m_ManagementServiceClient.getModelSWCStatusAsync(model.Region, projectGuid, modelGuid));
            }

            PromiseHelper.Promisify(tasks, onSuccess);
        }

        public void LogJournalComment(string comment)
        {
            JournalService.outputComment(comment);
        }

        /// <summary>
        /// Disposes the previous stub before replacing it. The page calls this again after every
        /// reload.
        /// </summary>
        public void SetJavaScriptCallback(object eventStub)
        {
            if (m_eventStub is IDisposable disposable)
            {
                disposable.Dispose();
            }

            // Each time the revit browser reload, the batch of call back object need to be reset.
            m_eventStub = eventStub;
        }

        #endregion

        #region IEventObserver Implementation

        /// <summary>
        /// Handle the broadcasted event items.
        /// </summary>
        /// <param name="parameters">The event items</param>
        public void HandleEvent(params object[] parameters)
        {
            // A new adapter is created for each event. Before the page registers a stub, the
            // adapter receives null.
            var browserCtrlAdapter = BrowserControlHelper.CreateControlAdapter(m_UIControl);
            browserCtrlAdapter?.HandleEvent(m_eventStub, parameters);
        }

        public void ToggleHomePage()
        {
            // The ini toggle and the navigation both run together on the UI thread, after this
            // method returns.
            m_UIControl?.Dispatcher.BeginInvoke(new Action(() =>
            {
                AddressHelper.ToggleUDAOption();
                var browserCtrlAdapter = BrowserControlHelper.CreateControlAdapter(m_UIControl);

                if (browserCtrlAdapter != null)
                {
                    browserCtrlAdapter.Address = AddressHelper.GetHomePageUrl();
                    // The mode is read back from the new address, so analytics record what
                    // GetHomePageUrl chose after the toggle.
                    if (browserCtrlAdapter.Address.Contains("udabrowser.html"))
                    {
                        ModelBrowserAdpAnalytics.Instance.collectToggleHomeData("UDA");
                    }
                    else
                    { 
                        ModelBrowserAdpAnalytics.Instance.collectToggleHomeData("classic");
                    }
                }
            }), null);
        }

        public void CollectData(string jsonString, long duration = 0)
        {
            ModelBrowserAdpAnalytics.Instance.collectData(jsonString, duration);
        }

        #endregion

        #region revit api
        /// <summary>
        /// Get current theme setting.
        /// @JavaScript: call window.external.GetCurrentTheme();
        /// return the current theme:  0,1,2
        /// </summary>
        /// 
        public int GetCurrentTheme()
        {
            // Falls back to Dark if the theme cannot be read. The page receives the enum's integer
            // value.
            UITheme uiTheme = UITheme.Dark;
            try
            {
                uiTheme = UIThemeManager.CurrentTheme;
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException ex)
            {
                JournalService.outputComment("Failed to GetCurrentTheme: " + ex.Message);
            }

            return (int)uiTheme;
        }
        #endregion

        #region Insight
        /// <summary>
        /// Get a boolean value to indicate if the My Insights integration should be enabled.
        /// @JavaScript: call window.external.IsInsightEnabled();
        /// </summary>
        public bool IsInsightEnabled()
        {
            return Utility.IsInsightEnabled();
        }

        /// <summary>
        /// In this debug mode, built-in Insights addresses replace the looked-up ones, and the
        /// staging setting picks which set is used.
        /// </summary>
        private bool SkipFetchInsightURL => IsDebugModeEnabled("TestMyinsightsForPackageBuild");

        /// <summary>
        /// Get the My Insights UI URL.
        /// @JavaScript: call window.external.GetInsightUrl();
        /// </summary>
        public string GetInsightUrl()
        {
            // Insights is offered only in the CefSharp viewer; WebView2 receives an empty url.
            if (m_UIControl is not WebViewer)
            {
                return string.Empty;
            }
            string insightUrl;
            if (SkipFetchInsightURL)
            {
                var useStagingServer = IsUsingStagingServer();
                insightUrl = useStagingServer
                       ? "https://inproduct-stg.insights.example/mfe-inproduct-insights/current/index.html"
                       : "https://inproduct.insights.example/mfe-inproduct-insights/current/index.html";
            }
            else
            {
                insightUrl = Utility.GetInsightUrl();
            }

            // Each address is registered with the viewer before it is returned to the page. Empty
            // entries are skipped.
            if (!string.IsNullOrEmpty(insightUrl))
            {
                ((WebViewer)m_UIControl).RegisterAllowedWebResource(insightUrl);
            }

            // Whitelist support URLs to be handled in a browser
            foreach (var url in getInsightSupportURLs())
            {
                if (!string.IsNullOrEmpty(url))
                {
                    ((WebViewer)m_UIControl).RegisterAllowedWebResource(url);
                }
                
            }

            return insightUrl;
        }

        /// <summary>
        /// Get the My Insights health URL.
        /// @JavaScript: call window.external.GetInsighthealthUrl();
        /// </summary>
        public string GetInsighthealthUrl()
        {
            if (SkipFetchInsightURL)
            {
                if (!IsUsingStagingServer())
                {
                    return "https://reporting-api.insights.example/insights/v1/health";
                }
                return "https://reporting-api-stg.insights.example/insights/v1/health";
            }
            return Utility.GetInsighthealthUrl();
        }

        private IEnumerable<string> getInsightSupportURLs()
        {
            if (SkipFetchInsightURL)
            {
                return new string[] { "https://damassets-net.assets.example",
                    "https://damassets-com.assets.example",
                    IsUsingStagingServer() ? "https://cfp-mfe-stg.frontend.example" : "https://cfp-mfe-prd.frontend.example"
                };
            }
            else
            {
                return Utility.GetInsightSupportURLs();
            }
        }
        #endregion
    }

    class PromiseHelper
    {
        private class Result
        {
            public bool error;
            public string message;
            public string payload;
        }

        /// <summary>
        /// Returns to the caller at the first incomplete await. Any exception from the action,
        /// including a synchronous one such as GUID parsing, reaches reject as its message only.
        /// </summary>
        public static async void Promisify(object resolve, object reject, Func<Task<string>> action)
        {
            try
            {
                var payload = await action.Invoke();
                BrowserControlHelper.InvokeJavaScriptCallback(resolve, payload);
            }
            catch (Exception e)
            {
                BrowserControlHelper.InvokeJavaScriptCallback(reject, e.Message);
            }
        }

        /// <summary>
        /// Send the payload in strict sequence of collected http request tasks.
        /// </summary>
        /// <param name="tasks"></param>
        /// <param name="callback"></param>
        public static async void Promisify(IList<Task<string>> tasks, object callback)
        {
            try
            {
                // Awaited only to wait for every task. Failures are read per task below, so one
                // failure does not hide the others.
                await Task.WhenAll(tasks).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // WhenAll throw the first exception, and task list contains the exception.
            }

            var results = new List<Result>();

            foreach (var task in tasks)
            {
                Result item = new Result();
                // Faulted and canceled tasks both count as errors. A canceled task has a null
                // Exception, so its message is null.
                if (task.Status == TaskStatus.RanToCompletion) // Observe results of successful operation.
                {
                    item.payload = task.Result;
                }
                else // Observe result of failed operation.
                {
                    item.error= true;
                    // This is the message of the AggregateException that wraps the fault, not the
                    // inner exception's message.
                    item.message = task.Exception?.Message;
                }

                results.Add(item);
            }

            // For example, with two models where the second fails:
            // [{"error":false,"message":null,"payload":"..."},{"error":true,"message":"...","payload":null}].
            var payload = JsonConvert.SerializeObject(results);

            BrowserControlHelper.InvokeJavaScriptCallback(callback, payload);
        }
    }
}
