/*
 * Journals model-open actions from the home browser and replays them. The browser raises a routed
 * event carrying an action string and an item string, and the journal control records both. On
 * playback, Action passes the same two strings to OpenModelWorker.OpenModel.
 */
using AddInJournalClient;
using CEFRevitUtils.Journaling;
using System;
using System.Windows;

namespace ModelBrowser.Journal
{
    public class BrowserOpenModelRoutedEventArgs : RoutedEventArgs
    {
        public BrowserOpenModelRoutedEventArgs(RoutedEvent routedEvent, string action, string item) : base(routedEvent)
        {
            Action = action;
            Item = item;
        }

        public string Action { get; set; }

        public string Item { get; set; }
    }

    public class RevitHomeBrowserType
    {
    }

    public class RevitHomeBrowser : AddInJournalEnabledBrowser<RevitHomeBrowserType>
    {
        public RevitHomeBrowser() : base()
        {
            Name = "RevitHomeBrowser";
            Tag = "skipMainWindowCheck";
        }
    }

    [JournalControl(typeof(RevitHomeBrowser))]
    public class WPFJournalRevitHomeBrowser : WPFJournalControl
    {
        public override void AddEventHandlers()
        {
            // Routes the browser's journal routed event to OnAction, which is looked up by its
            // method name.
            base.AddEventHandler(AddInJournalEnabledBrowser<RevitHomeBrowserType>.BrowserJournalEvent, "OnAction");
        }

        private void OnAction(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e is BrowserOpenModelRoutedEventArgs newCollectionEventArgs)
                {
                    // Records three values after "Action", matching the three-argument form that
                    // Action accepts on replay.
                    Record("Action", "OpenModel", newCollectionEventArgs.Action, newCollectionEventArgs.Item);
                }
            }
            catch (Exception ex)
            {
                // Failures become journal comments instead of escaping the event handler.
                JournalWriter.WriteComment(ex.ToString());
            }
        }

        public void Action(params string[] args)
        {
            if (args == null)
            {
                return;
            }

            // Any other argument count, or a first value other than the two open forms, is
            // ignored.
            if (args.Length == 3)
            {
                if (args[0] == "OpenModel" || args[0] == "OpenModelByName")
                {
                    OpenModelWorker.OpenModel(WPFControl, args[1], args[2]);
                }
            }
        }
    }
}
