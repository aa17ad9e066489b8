using System.Collections.Generic;

namespace ModelBrowser
{
    /// <summary>
    /// An event dispatcher as a singleton.
    /// It allows the browser control to be able to observe multiple events from different classes rather than only one event from the revit host application.
    /// </summary>
    public sealed class EventDispatcher : IEventDispatcher
    {
        /// <summary>
        /// Observers are matched by Id, not by reference. The list belongs to the single shared
        /// instance.
        /// </summary>
        private readonly List<IEventObserver> eventObservers = new List<IEventObserver>();

        private EventDispatcher() { }

        public static EventDispatcher Instance { get; } = new EventDispatcher();

        public void AddObserver(IEventObserver observer)
        {
            // An observer whose Id is already present is not added again, so registering twice
            // never doubles delivery.
            if (!eventObservers.Exists(item => { return item.Id == observer.Id;  }))
            {
                eventObservers.Add(observer);
            }
        }

        public void RemoveObserver(IEventObserver observer)
        {
            // Removes every entry with a matching Id.
            eventObservers.RemoveAll(item => item.Id == observer.Id);
        }

        /// <summary>
        /// Calls observers synchronously, in registration order, on the caller's thread. An
        /// exception from one observer stops delivery to the rest. Observers must not add or remove
        /// observers during dispatch, because the list is being enumerated.
        /// </summary>
        public void DispatchEvent(params object[] parameters)
        {
            foreach (var observer in eventObservers)
            {
                if (observer != null)
                {
                    observer.HandleEvent(parameters);
                }
            }
        }
    }
}
