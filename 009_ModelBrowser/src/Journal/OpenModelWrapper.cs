using System.Windows.Controls;
using System.ComponentModel;
using CEFRevitUtils.Journaling;
using Autodesk.UI.Windows.WebOnDesktop.Controls;
using UIFrameworkServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using static ModelBrowser.ModelBrowserAddin;
using System.Collections.Generic;
using Newtonsoft.Json;
using ModelBrowser.Models;
using AddInJournalClient;

namespace ModelBrowser.Journal
{
    /// <summary>
    /// The helper class is used to fix the error “Exception from HRESULT: 0x80070005 (E_ACCESSDENIED)” when invoking 'OpenModel' through journal file.
    /// The dummy main method invokes 'OpenModelWorker.OpenModel' in the ModelBrowser dll instead of directly read journal file with 'starter' dll to open models.
    /// The cause of the error is because the 'starter' dll gets removed from memory after journal command execution.
    /// Another crucial error in the output log of Revit is 'NotImplementedException: Exception occurred iterating over objects in binary file: WindowsBase.dll'
    /// It indicates the process being terminated because it can’t load the required binary files in the desired (current) address space.
    /// </summary>
    internal class OpenModelWrapper
    {
        /// <summary>
        /// The event string is OpenDocumentEvent, action and JSON joined by colons, so replay can
        /// rebuild the same file info.
        /// </summary>
        private static void RecordJournal(Control uiControl, string action, RevitFileInfo revitFileInfo)
        {
            JournalItem item = new JournalItem(revitFileInfo.Id, revitFileInfo.ProjectGuid, revitFileInfo.ModelGuid, 
                revitFileInfo.DisplayName, revitFileInfo.Region, revitFileInfo.ModelVersion.ToString());

            string json = JsonConvert.SerializeObject(item);

            JournalService.journalRibbonEvent(ModelBrowserAddinEvent.OpenDocumentEvent + ":" + action + ":" + json);
        }

        /// <summary>
        /// A GUID lookup is needed only when the model GUID is missing but project, folder and name
        /// are all present to find it.
        /// </summary>
        private static bool NeedGetModelInfoFromModelPath(RevitFileInfoExtension revitFileInfo)
        {
            return string.IsNullOrEmpty(revitFileInfo.ModelGuid) && !string.IsNullOrEmpty(revitFileInfo.ProjectId)
                && !string.IsNullOrEmpty(revitFileInfo.FolderId) && !string.IsNullOrEmpty(revitFileInfo.DisplayName);
        }

        /// <summary>
        /// The item JSON may carry only a cloud path (projectId, folderId and name); the GUIDs are
        /// resolved from that path before the open is recorded and run.
        /// </summary>
        public static void Execute(UIApplication revitApp, Control control, string action, string item)
        {
            RevitFileInfoExtension revitFileInfo = JsonConvert.DeserializeObject<RevitFileInfoExtension>(item);
            if (NeedGetModelInfoFromModelPath(revitFileInfo))
            {
                IDictionary<string, string> modelInfo = Autodesk.Revit.ApplicationServices.Application.GetCloudGUIDsByCloudModelInfo(revitFileInfo.Region, 
                    revitFileInfo.ProjectId, revitFileInfo.FolderId, revitFileInfo.DisplayName);

                // Both GUIDs must be present and non-empty, otherwise neither is applied and only
                // a journal comment is written.
                if (modelInfo.TryGetValue("ModelGuid", out string modelGuid) && modelInfo.TryGetValue("ProjectGuid", out string projectGuid)
                    && !string.IsNullOrEmpty(modelGuid) && !string.IsNullOrEmpty(projectGuid))
                {
                    revitFileInfo.ModelGuid = modelGuid;
                    revitFileInfo.ProjectGuid = projectGuid;
                } 
                else
                {
                    revitApp.Application.WriteJournalComment("Failed to open the cloud model with the invalid model guid or project guid.", true);
                }
            }

            // Recording happens even after a failed lookup, so the journal shows the attempt with
            // whatever GUIDs are known.
            RecordJournal(control, action, revitFileInfo);
            Utility.OpenModel(revitApp, action, revitFileInfo);
        }
    }

    public class RevitFileInfoExtension : RevitFileInfo
    {
        [JsonProperty("projectId")]
        public string ProjectId { get; set; }

        [JsonProperty("folderId")]
        public string FolderId { get; set; }
    }
}
