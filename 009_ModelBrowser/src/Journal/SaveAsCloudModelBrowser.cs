/*
 * Journals and replays the save-as-cloud-model dialog. When the dialog is accepted or cancelled,
 * SaveAsDialogHelper fills the owning window, raises a save or cancel routed event through the
 * window's browser, and sets the dialog result. The journal control records that event. On
 * playback, Action rebuilds the same key/value set and calls back into the helper. The helper's
 * key fields are the shared contract between the recording path and the replay path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CEFRevitUtils.Journaling;
using AddInJournalClient;
using UIFrameworkServices;

namespace ModelBrowser.Journal
{
    /// <summary>
    /// Carries the six chosen cloud-location fields from an accepted dialog to the journal
    /// recorder.
    /// </summary>
    public class BrowserSaveRoutedEventArgs : RoutedEventArgs
    {
        public BrowserSaveRoutedEventArgs(RoutedEvent routedEvent, string accountId, string region, string projectId,
            string projectName, string folderId, string modelName) : base(routedEvent)
        {
            AccountId = accountId;
            Region = region;
            ProjectId = projectId;
            ProjectName = projectName;
            FolderId = folderId;
            ModelName = modelName;
        }

        public string AccountId { get; set; }

        public string Region { get; set; }

        public string ProjectId { get; set; }

        public string ProjectName { get; set; }

        public string FolderId { get; set; }

        public string ModelName { get; set; }
    }

    /// <summary>
    /// Signals a cancelled dialog and carries no data beyond the routed event itself.
    /// </summary>
    public class BrowserCancelRoutedEventArgs : RoutedEventArgs
    {
        public BrowserCancelRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }
    }

    public class SaveAsCloudModelBrowserType
    {
    }

    public class SaveAsCloudModelBrowser : AddInJournalEnabledBrowser<SaveAsCloudModelBrowserType>
    {
        public SaveAsCloudModelBrowser() : base()
        {
            Name = "SaveAsCloudModelBrowser";
        }
    }

    [JournalControl(typeof(SaveAsCloudModelBrowser))]
    public class WPFJournalSaveAsCloudModelBrowser : WPFJournalControl
    {
        public override void AddEventHandlers()
        {
            // Save and cancel both arrive on this one routed event, and OnAction tells them apart
            // by argument type.
            base.AddEventHandler(AddInJournalEnabledBrowser<SaveAsCloudModelBrowserType>.BrowserJournalEvent, "OnAction");
        }

        private void OnAction(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e is BrowserSaveRoutedEventArgs newCollectionEventArgs)
                {
                    // Records "Save" plus six fields, giving seven values in the order Action
                    // reads them back: account, region, project id, project name, folder, model
                    // name.
                    Record("Action", "Save", newCollectionEventArgs.AccountId, newCollectionEventArgs.Region, newCollectionEventArgs.ProjectId,
                        newCollectionEventArgs.ProjectName, newCollectionEventArgs.FolderId, newCollectionEventArgs.ModelName);
                }

                if (e is BrowserCancelRoutedEventArgs cancelRoutedEventArgs)
                {
                    Record("Action", "Cancel");
                }
            }
            catch (System.Exception ex)
            {
                // Errors while recording become journal comments, so the routed event handler does
                // not throw.
                AddInJournalClient.JournalWriter.WriteComment(ex.ToString());
            }
        }

        public void Action(params string[] args)
        {
            if (args == null)
            {
                return;
            }

            // Replay of a cancel requires exactly one value, "Cancel".
            if (args.Length == 1 && args[0] == "Cancel")
            {
                SaveAsDialogHelper.OnCancel(WPFControl);
                return;
            }

            // Replay of a save requires exactly seven values; any other shape is ignored.
            if (args.Length == 7 && args[0] == "Save")
            {
                // Uses the same key fields that OnOK reads, so each value lands in the matching
                // window property.
                var modelPathJson = new Dictionary<string, object>
                {
                    {SaveAsDialogHelper.accountIdKey, args[1]},
                    {SaveAsDialogHelper.regionNameKey, args[2]},
                    {SaveAsDialogHelper.projectIdKey, args[3]},
                    {SaveAsDialogHelper.projectNameKey, args[4]},
                    {SaveAsDialogHelper.folderIdKey, args[5]},
                    {SaveAsDialogHelper.modelNameKey, args[6]}
                };

                SaveAsDialogHelper.OnOK(WPFControl, modelPathJson);
            }
        }
    }

    /// <summary>
    /// Finds the save-as window above a control and completes it as accepted or cancelled, raising
    /// the matching journal event.
    /// </summary>
    class SaveAsDialogHelper
    {
        /// <summary>
        /// These are the keys of the model-path dictionary. Their strings differ from the window
        /// property names; for example, the model name is stored under "fileName".
        /// </summary>
        internal static readonly string accountIdKey = "accountId";
        internal static readonly string modelNameKey = "fileName";
        internal static readonly string folderIdKey = "foldId";
        internal static readonly string projectIdKey = "projectId";
        internal static readonly string projectNameKey = "projectName";
        internal static readonly string regionNameKey = "region";

        /// <summary>
        /// Walks up the visual tree one parent at a time until it finds a SaveAsCloudModelWindow.
        /// Returns null when the control is null or the root is passed without a match.
        /// </summary>
        private static SaveAsCloudModelWindow GetSaveAsCloudModelWindow(DependencyObject control)
        {
            if (control == null)
            {
                return null;
            }

            if (control is SaveAsCloudModelWindow dialog)
            {
                return dialog;
            }

            DependencyObject parent = VisualTreeHelper.GetParent(control);
            return GetSaveAsCloudModelWindow(parent);
        }

        public static void OnOK(Control control, IDictionary<string, object> modelPathJson)
        {
            var window = GetSaveAsCloudModelWindow(control);
            if(window != null)
            {
                try
                {
                    // A missing key throws KeyNotFoundException, and a null value throws on
                    // ToString. Either exception is caught below before DialogResult is set, and
                    // fields assigned earlier keep their new values.
                    window.AccountId = modelPathJson[accountIdKey].ToString();
                    window.ProjectId = modelPathJson[projectIdKey].ToString();
                    window.ProjectName = modelPathJson[projectNameKey].ToString();
                    window.FolderId = modelPathJson[folderIdKey].ToString();
                    window.ModelName = modelPathJson[modelNameKey].ToString();
                    window.Region = modelPathJson[regionNameKey].ToString();

                    // The save is journaled through the window's browser before the dialog result
                    // is set.
                    window.browser.RaiseBrowserJournalEvent(new BrowserSaveRoutedEventArgs(AddInJournalEnabledBrowser<SaveAsCloudModelBrowserType>.BrowserJournalEvent,
                                                                                        window.AccountId, window.Region, window.ProjectId, window.ProjectName,
                                                                                        window.FolderId, window.ModelName));
                    window.DialogResult = true;
                }
                catch(Exception e)
                {
                    // Only the exception message is kept, as a journal comment.
                    JournalService.outputComment(e.Message);
                }
            }
        }

        public static void OnCancel(Control control)
        {
            // Like OnOK, this walks up the visual tree from the control to find the owning
            // window; nothing is done if none is found.
            var window = GetSaveAsCloudModelWindow(control);
            if(window != null)
            {
                // The cancel is journaled before the dialog result is set to false.
                window.browser.RaiseBrowserJournalEvent(new BrowserCancelRoutedEventArgs(AddInJournalEnabledBrowser<SaveAsCloudModelBrowserType>.BrowserJournalEvent));
                window.DialogResult = false;
            }
        }
    }
}
