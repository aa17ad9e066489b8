// Stand-in for the host UI framework's journaled ribbon events: an add-in registers the handler that
// replays its events; playing back a journaled event string calls the handler registered for its prefix.
using System;
using System.Collections.Generic;

namespace UIFramework
{
    public static class JournalRibbonEvent
    {
        private static readonly Dictionary<string, Action<string>> s_handlers = new Dictionary<string, Action<string>>();

        public static void registerPlayBackHandler(string eventName, Action<string> handler) => s_handlers[eventName] = handler;

        /// <summary>Replays a journaled event; false when no handler is registered for it.</summary>
        public static bool playBack(string eventString)
        {
            foreach (var pair in s_handlers)
                if (eventString.StartsWith(pair.Key))
                {
                    pair.Value(eventString);
                    return true;
                }
            return false;
        }
    }
}
