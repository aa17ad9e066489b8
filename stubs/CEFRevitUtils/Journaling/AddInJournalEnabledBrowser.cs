// Stand-in for the browser utilities' journaled browser: an off-screen WPF browser whose page actions
// are raised as one routed event, recorded by the add-in's journal control for its type.
using System.Windows;
using AddInJournalClient;

namespace CEFRevitUtils.Journaling
{
    public class AddInJournalEnabledBrowser<T> : CefSharp.Wpf.ChromiumWebBrowser
    {
        public static readonly RoutedEvent BrowserJournalEvent = EventManager.RegisterRoutedEvent(
            "BrowserJournal", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AddInJournalEnabledBrowser<T>));

        public AddInJournalEnabledBrowser()
        {
            Loaded += (s, e) => WPFJournalControl.Attach(this);
        }

        public void RaiseBrowserJournalEvent(RoutedEventArgs args) => RaiseEvent(args);
    }
}
