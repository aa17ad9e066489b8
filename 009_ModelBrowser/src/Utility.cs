/*
 * Static helpers for a Revit add-in's model browser: opening local and cloud models, building
 * service URLs from cloud settings, and checking login, entitlement and environment state.
 * OpenModel is the entry point for opening. It turns an action string into OpenOptions and then
 * takes one of three paths: OpenCloudModelAtVersion, OpenCloudModel, or a plain open by local
 * path. Endpoint lookups block on async settings calls with .Result and swallow failures, so
 * callers get an empty string or a partial map instead of an exception. The only mutable shared
 * state is the cached federal-environment flag.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Windows;
using Autodesk.Revit;
using Autodesk.Revit.DB.Collaborate.Interface;
using Autodesk.Revit.DB.Collaborate;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.Exceptions.ExceptionReason;
using Autodesk.Revit.UI;
using CEFRevitUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ModelBrowser.WorksharingUI;
using System.Threading.Tasks;
using ModelBrowser.Properties;
using UIFrameworkServices;
using ModelBrowser.Helpers.Telemetry;
using CloudSettingsClient;

using Path = System.IO.Path;

namespace ModelBrowser
{
    //! \class Utility
    //! A set of utility functions used in this application.
    public partial class Utility
    {
        #region Private data members
        private const string urlHowDoIAccessBIM360 = "https://help.example/view/DOCS/ENU/?guid=About_Docs";
        private const string c4rLocalStackIPSegmentString = "192";
        /// <summary>
        /// Matched exactly against the management host in GetC4RStackType, ignoring case; a host
        /// that merely contains it does not match.
        /// </summary>
        private const string c4rLocalStackLocalhostString = "localhost";
        /// <summary>
        /// Null means the environment has not been determined yet; IsFederalEnvironment fills it
        /// once and reuses it.
        /// </summary>
        private static bool? isFedRampEnabled;
        #endregion

        #region Public Functions

        // return the directory where this dll/module/assembly is.
        public static string GetAssemblyFolder()
        {
            // CodeBase is a URI string, so characters such as spaces arrive escaped.
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;
            var uri = new UriBuilder(codeBase);
            // UriBuilder.Path keeps the escapes; unescaping turns "%20" back into a space so the
            // folder name matches the file system. WebViewer uses the result as its allowed
            // resource folder.
            string path = Uri.UnescapeDataString(uri.Path);
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Classifies the management service host by substring, first match wins. For example,
        /// "x-staging-dev" yields stg because staging is tested before dev. A host matching
        /// nothing, an empty host or a lookup failure all yield prod.
        /// </summary>
        public static C4RStackType GetC4RStackType()
        {
            C4RStackType stackType = C4RStackType.prod;
            try
            {
                // .Result blocks until the settings lookup finishes; an AggregateException from a
                // failed lookup lands in the catch below.
                var c4rUrl = SettingsClientWrapper.GetServiceEndpointAsync(SettingsClientWrapper.DefaultRegion, SettingsClientWrapper.ManagementServiceName).Result?.Host;
                if (!string.IsNullOrEmpty(c4rUrl))
                {
                    if (c4rUrl.ToLower().Contains("staging"))
                    {
                        stackType = C4RStackType.stg;
                    }
                    else if (c4rUrl.ToLower().Contains("dev"))
                    {
                        stackType = C4RStackType.dev;
                    }
                    else if (string.Compare(c4rUrl, c4rLocalStackLocalhostString, StringComparison.OrdinalIgnoreCase) == 0
                                || c4rUrl.StartsWith(c4rLocalStackIPSegmentString))
                    {
                        stackType = C4RStackType.local;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure falls back to prod rather than propagating.
                stackType = C4RStackType.prod;
            }

            return stackType;
        }

        /// <summary>
        /// Every failure inside is shown to the user as a task dialog rather than thrown. This
        /// includes bad GUID strings that reach OpenCloudModel.
        /// </summary>
        public static void OpenModel(UIApplication revitApp, string action, RevitFileInfo revitFileInfo)
        {
            try
            {
                OpenOptions oopts = new OpenOptions();

                // Set for every action, before any branch adds its own options.
                oopts.OpenForeignOption = OpenForeignOption.CloseAllExceptOwnedSupports;
                // The audit variant for previous versions also passes through here. It asks first,
                // then falls through to the previous-version branch below with Audit already set.
                if (action == "openAndAudit" || action == "openAndAuditPreviousCloudVersion")
                {
                    TaskDialog td = new TaskDialog(Properties.Resources.String_Revit_AuditWarningTitle)
                    {
                        TitleAutoPrefix = false,
                        MainInstruction = Properties.Resources.String_Revit_AuditWarningMessage,
                        CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No
                    };
                    TaskDialogResult tr = td.Show();
                    // Only an explicit Yes continues; No, Cancel or closing the dialog abandons
                    // the open with no model touched.
                    if (tr == TaskDialogResult.No || tr == TaskDialogResult.Cancel || tr == TaskDialogResult.Close)
                    {
                        return;
                    }

                    oopts.Audit = true;
                }

                if (action == "openWithAllWorksets")
                {
                    WorksetConfiguration worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.OpenAllWorksets);
                    oopts.SetOpenWorksetsConfiguration(worksetConfig);
                }
                else if (action == "openWithEditableWorksets")
                {
                    // The private integer constant is cast to the option enum directly instead of
                    // using a named member.
                    WorksetConfiguration worksetConfig = new WorksetConfiguration((WorksetConfigurationOption)OpenEditableWorksets);
                    oopts.SetOpenWorksetsConfiguration(worksetConfig);
                }
                else if (action == "openWithSpecifyWorksets")
                {
                    WorksetConfiguration worksetConfig = new WorksetConfiguration((WorksetConfigurationOption)SpecifyWorksets);
                    oopts.SetOpenWorksetsConfiguration(worksetConfig);
                }
                else if (action == "openPreviousCloudVersion" || action == "openAndAuditPreviousCloudVersion")
                {
                    // The single sign-on check must succeed before any cloud access; on failure
                    // the open is silently abandoned.
                    if (!AuthWorkflows.HandleSSOForCloudWorkflow())
                        return;

                    // special case of open Revit cloud model at earlier version
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    stringBuilder.Append($"Open Cloud Model Method: {action}, ");
                    stringBuilder.Append($"Region: {revitFileInfo.Region}, ");
                    stringBuilder.Append($"Model Guid: {revitFileInfo.ModelGuid}, ");
                    stringBuilder.Append($"Project Guid: {revitFileInfo.ProjectGuid}.");
                    // No separator space follows the project GUID sentence, so the two parts run
                    // together in the journal.
                    stringBuilder.Append($"Model Version: {revitFileInfo.ModelVersion}.");
                    revitApp.Application.WriteJournalComment(stringBuilder.ToString(), true);
                    // Returns right after this branch, so the plain cloud open below never runs
                    // for version opens.
                    OpenCloudModelAtVersion(revitApp, revitFileInfo, oopts);
                    ModelBrowserAdpAnalytics.Instance.collectOpenCloudModelData(action);
                    return;
                }

                // Open Flex cloud model
                if (!string.IsNullOrEmpty(revitFileInfo.ModelGuid) && !string.IsNullOrEmpty(revitFileInfo.ProjectGuid))
                {
                    if (!AuthWorkflows.HandleSSOForCloudWorkflow())
                        return;

                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append($"Open Cloud Model Method: {action}, ");
                    stringBuilder.Append($"Region: {revitFileInfo.Region}, ");
                    stringBuilder.Append($"Model Guid: {revitFileInfo.ModelGuid}, ");
                    stringBuilder.Append($"Project Guid: {revitFileInfo.ProjectGuid}.");

                    revitApp.Application.WriteJournalComment(stringBuilder.ToString(), true);

                    OpenCloudModel(revitApp, revitFileInfo.Region, revitFileInfo.DisplayName, revitFileInfo.ModelType, revitFileInfo.ProjectGuid, revitFileInfo.ModelGuid, oopts);
                    ModelBrowserAdpAnalytics.Instance.collectOpenCloudModelData(action);
                }
                else
                {
                    // Open local model
                    string localPath = revitFileInfo.Id;

                    try
                    {
                        ModelPath mp = ModelPathUtils.ConvertUserVisiblePathToModelPath(localPath);
                        // Revit's recent-file open is given only the path, so the OpenOptions
                        // built above are not passed to it.
                        revitApp.OpenRecentFileOnRevitHome(mp);
                    }
                    catch (Exception ex)
                    {
                        // Local-open failures go to a dedicated handler with the path and never
                        // reach the generic dialog of the outer catch.
                        NonCloudModelExceptionsHandler.handleExceptions(ex, localPath);
                    }
                }
            }
            catch (Exception ex)
            {
                TaskDialog.Show("Revit", ex.Message);
            }

            return;
        }

        /// <summary>
        /// Downloads a chosen cloud version to a local file the user picks, opens it detached from
        /// central, then saves it back to that same path. Cancelling the save dialog, or picking a
        /// path already open in this session, ends the method with nothing downloaded.
        /// </summary>
        private static void OpenCloudModelAtVersion(UIApplication revitApp, RevitFileInfo rvtFileInfo, OpenOptions oopts)
        {
            bool isSingleUserModel = rvtFileInfo.ModelType == "singleuser";

            // Suggested name only; the user may change it in the dialog.
            string newFileName = GetVersionFileName(rvtFileInfo);

            // close or cancel dialog without further action
            ModelPath versionModelPath;
            using (var saveDialog = new FileSaveDialog(Properties.Resources.FileSaveDialogRevit))
            {
                saveDialog.InitialFileName = newFileName;

                if (saveDialog.Show() != ItemSelectionDialogResult.Confirmed)
                    return;

                versionModelPath = saveDialog.GetSelectedModelPath();

                // check if previously opened before we start preparing the version bubble model
                foreach (Document doc0 in revitApp.Application.Documents)
                {
                    // Compared case-insensitively, so "C:\A.rvt" and "c:\a.rvt" count as the same
                    // open document.
                    if (String.Compare(doc0.PathName, versionModelPath.GetPath(), StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        TaskDialog td = new TaskDialog(Properties.Resources.FileSaveDialogAlreadyOpenedTitle);
                        td.TitleAutoPrefix = false;
                        td.MainInstruction = Properties.Resources.FileSaveDialogAlreadyOpenedInstruction;
                        td.MainContent = Properties.Resources.FileSaveDialogAlreadyOpenedDescription;
                        td.Show();

                        return;
                    }
                }
            }

            // Every error from here on, including a failed download, is reported through this
            // scope's handleError instead of escaping to OpenModel.
            using (var ome = new OpenModelScope(revitApp, rvtFileInfo.DisplayName, isSingleUserModel))
            {
                try
                {
                    //create Model Path based on its GUIDs
                    ModelPath mp = ModelPathUtils.ConvertCloudGUIDsToCloudPath(
                        rvtFileInfo.Region,
                        new Guid(rvtFileInfo.ProjectGuid),
                        new Guid(rvtFileInfo.ModelGuid));

                    // download cloud model
                    RelatedFileResult fileStatus;
                    // Fetches the version given by ModelVersion into the file the user picked.
                    fileStatus = RelatedFileUtils.CreateFileFromCloudVersion(mp, versionModelPath, true, RelatedFileType.Native, rvtFileInfo.ModelVersion);

                    // open local file
                    if (fileStatus == RelatedFileResult.Success)
                    {
                        // The downloaded copy can carry another user's ownership data, so that
                        // check is relaxed for this open.
                        oopts.AllowOpeningLocalByWrongUser = true;

                        if (isSingleUserModel)
                        {
                            WorksetConfiguration worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.OpenLastViewed);
                            oopts.SetOpenWorksetsConfiguration(worksetConfig);
                            // Single-user models open with the last-viewed worksets and are
                            // detached with worksets discarded.
                            oopts.DetachFromCentralOption = DetachFromCentralOption.DetachAndDiscardWorksets;
                        }
                        else
                        {
                            WorksetConfiguration worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.OpenAllWorksets);
                            oopts.SetOpenWorksetsConfiguration(worksetConfig);
                            // Workshared models open with all worksets and keep them when
                            // detached.
                            oopts.DetachFromCentralOption = DetachFromCentralOption.DetachAndPreserveWorksets;
                        }

                        // open and activate doc
                        revitApp.OpenAndActivateDocument(versionModelPath, oopts, false);

                        //create a version bubble and save it as local file
                        SaveAsOptions saveAsOptions = new SaveAsOptions { OverwriteExistingFile = true };

                        // Only workshared copies are saved as a new central whose default is to
                        // open all worksets; single-user copies get a plain overwrite save.
                        if (!isSingleUserModel)
                        {
                            saveAsOptions.SetWorksharingOptions(new WorksharingSaveAsOptions
                            {
                                SaveAsCentral = true,
                                OpenWorksetsDefault = SimpleWorksetConfiguration.AllWorksets
                            });
                        }

                        SaveCloudModelAsLocalFile(revitApp, versionModelPath, saveAsOptions);
                    }
                    else
                        throw new Autodesk.Revit.Exceptions.InvalidOperationException("File from cloud version not created!");
                }
                catch (Exception ex)
                {
                    ome.handleError(ex, revitApp.Application);
                }
            }

            return;
        }

        /// <summary>
        /// Works on the active document, so it must be called right after that document has been
        /// opened and activated. Loaded Revit links are unloaded before saving. If saving fails,
        /// the partial file is deleted and the exception is rethrown for the caller to report.
        /// </summary>
        private static void SaveCloudModelAsLocalFile(UIApplication revitApp, ModelPath modelPath, SaveAsOptions saveAsOptions)
        {
            try
            {
                //Unload all revit links
                IList<ElementId> links = RevitLinkType.GetLinks(revitApp.ActiveUIDocument.Document, true, false);
                foreach (ElementId id in links)
                {
                    // Only loaded links are unloaded; the as-cast plus null check skips ids that
                    // don't resolve to a RevitLinkType.
                    if (RevitLinkType.IsLoaded(revitApp.ActiveUIDocument.Document, id))
                    {
                        RevitLinkType linkType = revitApp.ActiveUIDocument.Document.GetElement(id) as RevitLinkType;
                        linkType?.Unload(null);
                    }
                }
                revitApp.ActiveUIDocument.Document.SaveAs(modelPath, saveAsOptions);
            }
            catch (Exception e)
            {
                string localPath = modelPath.GetPath();
                //Delete the file if we fail to save the file somehow to avoid corruption, the user data will 
                //still be saved after last synchronize
                revitApp.Application.WriteJournalComment("Can't save document to: " + localPath + " " + Environment.NewLine + " " + e.Message, true);
                if (File.Exists(localPath))
                {
                    // Deletes whatever was written at the target path, so a failed save leaves no
                    // file there.
                    File.Delete(localPath);
                    revitApp.Application.WriteJournalComment("Deleted document from: " + localPath, true);
                }
                // Rethrows the original exception, so the caller's error scope still sees the real
                // cause.
                throw;
            }
        }

        /// <summary>
        /// Reactivates the model if it is already open in this session; otherwise opens it from its
        /// cloud path. Single-user models held by another user are refused with a message.
        /// </summary>
        private static void OpenCloudModel(UIApplication revitApp, string region, string modelName, string modelType, string projectGuid, string modelGuid, OpenOptions oopts)
        {
            // The check is case-sensitive, so "Model.RVT" becomes "Model.RVT.rvt". The name is
            // only used in messages and the error scope.
            if (!modelName.EndsWith(sRvtExtension))
            {
                modelName += sRvtExtension;
            }

            // These run before any try in this method, so a malformed GUID string throws a
            // FormatException up to OpenModel's dialog.
            Guid prjGUID = new Guid(projectGuid);
            Guid modelGUID = new Guid(modelGuid);

            bool isSingleUserModel = modelType == "singleuser";

            ModelPath modelPath = isCloudModelAlreadyOpened(revitApp.Application, region, prjGUID, modelGUID);
            if (null != modelPath)
            {
                try
                {
                    // Reuses the existing session document's path instead of opening from the
                    // cloud path again.
                    revitApp.OpenAndActivateDocument(modelPath, oopts, false);
                }
                catch (Exception e)
                {
                    // The scope is created only once activation fails, just to report the error.
                    using (OpenModelScope ome = new OpenModelScope(revitApp, modelName, isSingleUserModel))
                    {
                        ome.handleError(e, revitApp.Application);
                    }
                }
            }
            else
            {
                using (OpenModelScope ome = new OpenModelScope(revitApp, modelName, isSingleUserModel))
                {
                    try
                    {
                        // Checks user configuration before a fresh cloud open; a failure here is
                        // reported through the scope like any other.
                        Autodesk.Revit.ApplicationServices.Application.ValidateUserConfigurationSettings(true);

                        modelPath = new CloudPath(region, prjGUID, modelGUID);

                        if (isSingleUserModel)
                        {
                            //add check for model in use by other user
                            string userOwner = ModelUtils.GetSingleUserModelCurrentSessionOwner(modelPath).ToString();
                            // An empty owner or the current user's own name passes; only another
                            // named user blocks the open.
                            if (userOwner != string.Empty && userOwner != revitApp.Application.Username)
                            {
                                string ownerName = "";

                                if (userOwner != string.Empty)
                                {
                                    ownerName = userOwner;
                                }
                                string MainInstructionWithInsert = string.Format(Properties.Resources.String_Revit_ModelinUseMainInstruction, ownerName, modelName);
                                ome.handleError(MainInstructionWithInsert, Properties.Resources.String_Revit_ModelinUseMainContent);
                                // Stops after reporting, so the model is not opened while someone
                                // else holds it.
                                return;
                            }
                        }

                        revitApp.OpenAndActivateDocument(modelPath, oopts, false);
                        return;
                    }
                    catch (Exception ex)
                    {
                        ome.handleError(ex, revitApp.Application);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Check if cloud model is opened
        /// </summary>
        /// <param name="app"></param>
        /// <param name="region"></param>
        /// <param name="projectGuid"></param>
        /// <param name="modelGuid"></param>
        /// <returns>ModelPath if model is already open, null otherwise</returns>
        public static ModelPath isCloudModelAlreadyOpened(Autodesk.Revit.ApplicationServices.Application app, string region, Guid projectGuid, Guid modelGuid)
        {
            // A null application gives null, as if no match were found.
            if (app is not null)
            {
                DocumentSet opendDocuments = app.Documents;
                foreach (Document doc in opendDocuments)
                {
                    if (doc.IsModelInCloud)
                    {
                        ModelPath openedModelPath = doc.GetCloudModelPath();
                        // All three must match; Region uses string Equals, so it is
                        // case-sensitive. The first matching open document wins.
                        if (openedModelPath.Region.Equals(region))
                        {
                            if (openedModelPath.GetProjectGUID().Equals(projectGuid))
                            {
                                if (openedModelPath.GetModelGUID().Equals(modelGuid))
                                {
                                    return openedModelPath;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// True only when a web-services instance exists, is logged in and the login has not
        /// expired; a missing instance gives false.
        /// </summary>
        internal static bool IsLoginValid()
        {
            bool result = false;

            var instance = AdWebServicesBase.GetInstance();
            if (instance is not null)
            {
                result = instance.IsLoggedIn() && !instance.IsLoginExpired();
            }

            return result;
        }

        internal static IEntitlementExternalServer GetEntitlementExternalServer()
        {
            return EntitlementExternalServiceUtils.GetEntitlementExternalServer();
        }

        /// <summary>
        /// allowThrow is passed straight to the entitlement server, which decides whether a failure
        /// throws or returns false.
        /// </summary>
        internal static bool HasWorksharedCloudModelEntitlement(bool allowThrow = false)
        {
            return GetEntitlementExternalServer().HasWorksharedCloudModelEntitlement(allowThrow);
        }
        internal static bool HasCloudModelEntitlement(bool allowThrow = false)
        {
            return GetEntitlementExternalServer().HasCloudModelEntitlement(allowThrow);
        }

        /// <summary>
        /// Async void, so callers cannot await it. The event is raised after the lookup finishes,
        /// and errors are journaled rather than thrown. Because of ConfigureAwait(false), code
        /// after the await, including the dispatch, can run off the calling thread.
        /// </summary>
        public async static void CheckUserAuthorization()
        {
            // Stays Undefined when the login is not valid or the lookup fails, and that value is
            // still dispatched.
            Entitlements entitlement = Entitlements.Undefined;
            if (IsLoginValid())
            {
                try
                {
                    entitlement = await ManagementClientWrapper.GetEntitlementsAsync().ConfigureAwait(false);
                    JournalService.outputComment("Utility.CheckUserAuthorization: The entitlement is " + entitlement.ToString());
                }
                catch (Exception ae)
                {
                    JournalService.outputComment("Utility.CheckUserAuthorization: " + ae.Message);
                }
            }

            // Always dispatched, so listeners see a result even when no lookup was made.
            EventDispatcher.Instance.DispatchEvent("EntitlementChanged", (int)entitlement);
        }

        public static string getC4RGatewayUrl()
        {
            string result = string.Empty;

            try
            {
                var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(SettingsClientWrapper.DefaultRegion, SettingsClientWrapper.GatewayServiceName).Result;
                if (endpoint is not null)
                {
                    return endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port;
                }
            }
            catch (Exception)
            {
                // A failed lookup gives an empty string, as does a null endpoint.
                result = string.Empty;
            }

            return result;
        }

        public static string getC4RVersioningUrl()
        {
            string result = string.Empty;

            try
            {
                // This looks up the versioning service name for the default region.
                var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(SettingsClientWrapper.DefaultRegion, SettingsClientWrapper.VersioningServiceName).Result;
                if (endpoint is not null)
                {
                    return endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port;
                }
            }
            catch (Exception)
            {
                result = string.Empty;
            }

            return result;
        }

        public static IDictionary<string, string> getC4RGatewayUrlPerRegionMap()
        {
            var map = new Dictionary<string, string>();
            try
            {
                var geomaps = SettingsClientWrapper.GetRevitConfigurationAsync().Result.Rcm.Geomap;
                foreach (var geomap in geomaps)
                {
                    var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(geomap.Name, SettingsClientWrapper.GatewayServiceName).Result;
                    var c4rUrl = endpoint.Port >= 0
                        ? endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port
                        : endpoint.Scheme + "://" + endpoint.Host;
                    // Add throws on a duplicate region name; the catch then ends the loop, keeping
                    // only the earlier regions.
                    map.Add(geomap.Name, c4rUrl);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to getC4RGatewayUrlPerRegionMap: " + ex.Message);
            }

            return map;
        }

        /// <summary>
        /// The first call that gets an instance stores the result for all later calls. If no
        /// instance exists, nothing is stored and false is returned, so a later call tries again.
        /// </summary>
        internal static bool IsFederalEnvironment()
        {
            if (isFedRampEnabled.HasValue)
                return isFedRampEnabled.Value;
            try
            {
                var instance = AdWebServicesBase.GetInstance();
                if (instance is not null)
                {
                    isFedRampEnabled = instance.Environment == AdWebServicesEnvironment.ServiceGovernment;
                }
            }
            catch (Exception ex)
            {
                // A failure is cached as false and is never retried.
                isFedRampEnabled = false;
                JournalService.outputComment("IsFederalEnvironment failed due to " + ex.Message);
            }

            return isFedRampEnabled.GetValueOrDefault();
        }


        /// <summary>
        /// Get model version file name: name_version_displayVersion_dMMMyyy_HHmm.rvt
        /// </summary>
        /// <param name="rvtFileInfo"></param>
        /// <returns></returns>
        private static string GetVersionFileName(RevitFileInfo rvtFileInfo)
        {
            // Name without extension, then "_version_", the display version, and the display time.
            // The time is formatted as day without leading zero, abbreviated month, year, "_",
            // then 24-hour hour and minutes, followed by ".rvt".
            string modelName = Path.GetFileNameWithoutExtension(rvtFileInfo.DisplayName);
            // Parse uses the current culture and throws if DisplayTime is not a readable date.
            // That happens before the save dialog, so the error reaches OpenModel's dialog.
            DateTime dateTime = DateTime.Parse(rvtFileInfo.DisplayTime);
            return string.Format("{0}_version_{1}_{2}{3}", modelName, rvtFileInfo.DisplayVersion, dateTime.ToString("dMMMyyy_HHmm"), Utility.sRvtExtension);
        }

        /// <summary>
        /// Same per-region build as the gateway map, for the versioning service; the same
        /// partial-result rule applies on failure.
        /// </summary>
        public static IDictionary<string, string> getC4RVersioningUrlPerRegionMap()
        {
            var map = new Dictionary<string, string>();
            try
            {
                var geomaps = SettingsClientWrapper.GetRevitConfigurationAsync().Result.Rcm.Geomap;
                foreach (var geomap in geomaps)
                {
                    var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(geomap.Name, SettingsClientWrapper.VersioningServiceName).Result;
                    var c4rUrl = endpoint.Port >= 0
                                    ? endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port
                                    : endpoint.Scheme + "://" + endpoint.Host;
                    map.Add(geomap.Name, c4rUrl);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to getC4RVersioningUrlPerRegionMap: " + ex.Message);
            }

            return map;
        }

        /// <summary>
        /// Same per-region build for the model service; the first failure ends the loop and returns
        /// what was gathered.
        /// </summary>
        public static IDictionary<string, string> getC4RModelUrlPerRegionMap()
        {
            var map = new Dictionary<string, string>();
            try
            {
                var geomaps = SettingsClientWrapper.GetRevitConfigurationAsync().Result.Rcm.Geomap;
                foreach (var geomap in geomaps)
                {
                    var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(geomap.Name, SettingsClientWrapper.ModelServiceName).Result;
                    var c4rUrl = endpoint.Port >= 0
                                    ? endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port
                                    : endpoint.Scheme + "://" + endpoint.Host;
                    map.Add(geomap.Name, c4rUrl);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to getC4RModelUrlPerRegionMap: " + ex.Message);
            }

            return map;
        }

        #region Sm2Docs
        /// <summary>
        /// Same per-region build for the docs service; the first failure ends the loop and returns
        /// what was gathered.
        /// </summary>
        public static IDictionary<string, string> getDocsUrlPerRegionMap()
        {
            var map = new Dictionary<string, string>();
            try
            {
                var geomaps = SettingsClientWrapper.GetRevitConfigurationAsync().Result.Rcm.Geomap;
                foreach (var geomap in geomaps)
                {
                    var endpoint = SettingsClientWrapper.GetServiceEndpointAsync(geomap.Name, SettingsClientWrapper.DocsServiceName).Result;
                    var c4rUrl = endpoint.Port >= 0
                                    ? endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port
                                    : endpoint.Scheme + "://" + endpoint.Host;
                    map.Add(geomap.Name, c4rUrl);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to getDocsUrlPerRegionMap: " + ex.Message);
            }

            return map;
        }
        #endregion

        #region Insight
        public static bool IsInsightEnabled()
        {
            return SettingsClientWrapper.GetIsInsightEnabled();
        }

        private static string EndpointToString(Autodesk.Bcg.Configuration.EndpointElement endpt)
        {
            if (!string.IsNullOrEmpty(endpt.Path))
            {
                return string.Format("{0}://{1}/{2}", endpt.Scheme, endpt.Host, endpt.Path);
            }
            else
            {
                return string.Format("{0}://{1}", endpt.Scheme, endpt.Host);
            }
        }

        public static string GetInsightUrl()
        {
            string result = string.Empty;

            try
            {
                var endpoint = SettingsClientWrapper.GetInsightEndpointAsync().Result;
                if (endpoint is not null)
                {
                    // Left as an empty string when the endpoint is null or the lookup fails.
                    result = EndpointToString(endpoint);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to GetInsightUrl: " + ex.Message);
            }

            return result;
        }

        public static string GetInsighthealthUrl()
        {
            string result = string.Empty;

            try
            {
                var endpoint = SettingsClientWrapper.GetInsightHealthEndpointAsync().Result;
                if (endpoint is not null)
                {
                    result = EndpointToString(endpoint);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to GetInsighthealthUrl: " + ex.Message);
            }

            return result;
        }

        public static IEnumerable<string> GetInsightSupportURLs()
        {
            string[] result = new string[0];

            try
            {
                var endpoints = SettingsClientWrapper.GetInsightSupportURLsAsync().Result;
                if (endpoints is not null)
                {
                    // Null entries are dropped. Where and Select run lazily when the caller
                    // enumerates, which is outside this try, so errors raised then are not caught
                    // here.
                    return endpoints.Where((endpt) => endpt is not null).Select(EndpointToString);
                }
            }
            catch (Exception ex)
            {
                JournalService.outputComment("Failed to GetInsightSupportURLs: " + ex.Message);
            }

            // An empty array on failure or a null list, never null.
            return result;
        }
        #endregion
        #endregion

        #region Public data member

        /// <summary>
        /// Added to model names in OpenCloudModel and to the file name in GetVersionFileName.
        /// </summary>
        public const string sRvtExtension = ".rvt";
        public const string sRvtFamilyExtension = ".rfa";
        /// <summary>
        /// Cast to WorksetConfigurationOption in OpenModel for the editable-worksets action;
        /// SpecifyWorksets below serves the specify-worksets action.
        /// </summary>
        const int OpenEditableWorksets = 3;
        const int SpecifyWorksets = 4;

        #endregion
    }
}
