// Stand-in for the host's add-in journaling client: WPFJournalControl, the base of a wrapper that
// records what the user does with one WPF control (Record) and replays it by calling the named
// method with the recorded values.

using System;
using System.Collections.Generic;
using System.Windows;

namespace AddInJournalClient
{
    public abstract class WPFJournalControl
    {
        /// <summary>The wrapped control.</summary>
        public object Control { get; set; }

        /// <summary>What was recorded: the replay method's name and its values, in order.</summary>
        public List<KeyValuePair<string, string[]>> Records { get; } = new List<KeyValuePair<string, string[]>>();

        public abstract void AddEventHandlers();

        protected void AddEventHandler(RoutedEvent routedEvent, string handlerName)
        {
            var element = (UIElement)Control;
            element.AddHandler(routedEvent, Delegate.CreateDelegate(routedEvent.HandlerType, this, handlerName));
        }

        protected T Get<T>() where T : class
        {
            return Control as T;
        }

        protected void Record(string methodName, params string[] values)
        {
            Records.Add(new KeyValuePair<string, string[]>(methodName, values));
            JournalWriter.WriteComment(methodName + " " + string.Join(" ", values));
        }
    }
}
