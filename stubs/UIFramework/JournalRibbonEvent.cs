// Stand-in for the host UI framework's journaled ribbon events: an add-in registers the handler that
// replays its events (the stand-in host plays no journal files back, so none is called).
using System;
using System.Collections.Generic;

namespace UIFramework
{
    public static class JournalRibbonEvent
    {
        private static readonly Dictionary<string, Action<string>> s_handlers = new Dictionary<string, Action<string>>();

        public static void registerPlayBackHandler(string eventName, Action<string> handler) => s_handlers[eventName] = handler;
    }
}
