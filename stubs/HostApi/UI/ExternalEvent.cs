// Stand-in for the host's ExternalEvent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class ExternalEvent : IDisposable
    {
        private static readonly List<ExternalEvent> s_pending = new List<ExternalEvent>();
        private readonly IExternalEventHandler m_handler;

        private ExternalEvent(IExternalEventHandler handler) { m_handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler ?? throw new Exceptions.ArgumentNullException("handler", "handler"));

        public bool IsPending => s_pending.Contains(this);

        /// <summary>Asks the host to run the handler when it is next idle.</summary>
        public ExternalEventRequest Raise()
        {
            if (!IsPending) s_pending.Add(this);
            return ExternalEventRequest.Accepted;
        }

        /// <summary>Runs the raised events' handlers: what the host does when it is idle.</summary>
        internal static void RunPending(UIApplication app)
        {
            var pending = s_pending.ToList();
            s_pending.Clear();
            foreach (ExternalEvent e in pending) e.m_handler.Execute(app);
        }

        public void Dispose() => s_pending.Remove(this);
    }
}
