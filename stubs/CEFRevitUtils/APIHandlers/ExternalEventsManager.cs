// Stand-in for the browser utilities' external-events manager: the page's jobs are queued and one
// host external event runs them, in order, when the host is next idle.
using System.Collections.Generic;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;

namespace CEFRevitUtils.APIHandlers
{
    public sealed class ExternalEventsManager : IExternalEventHandler
    {
        private readonly Queue<IExternalEventWorker> m_workers = new Queue<IExternalEventWorker>();
        private ExternalEvent m_event;

        private ExternalEventsManager() { }

        public static ExternalEventsManager Instance { get; } = new ExternalEventsManager();

        /// <summary>Creates the external event the workers run through, once (the stand-in has no test-automation handlers).</summary>
        public void RegisterHandlers(bool enableTestAutomation)
        {
            if (m_event == null)
                m_event = ExternalEvent.Create(this);
        }

        /// <summary>Queues the worker and raises the event; false when the handlers are not registered or the host refused.</summary>
        public bool Execute(IExternalEventWorker worker)
        {
            if (m_event == null)
                return false;
            m_workers.Enqueue(worker);
            if (m_event.Raise() == ExternalEventRequest.Accepted)
                return true;
            m_workers.Clear();
            return false;
        }

        void IExternalEventHandler.Execute(UIApplication app)
        {
            while (m_workers.Count > 0)
            {
                IExternalEventWorker worker = m_workers.Dequeue();
                HostJournal.Write("' External event: " + worker.GetName());
                worker.Execute(app);
            }
        }

        string IExternalEventHandler.GetName() => "CEFRevitUtils.ExternalEventsManager";
    }
}
