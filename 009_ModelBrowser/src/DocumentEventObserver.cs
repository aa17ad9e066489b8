/*
 * Subscribes to document open, save, save-as and central-sync events on the application and turns
 * each one into the same "RecentFileChanged" event on the dispatcher. Handlers must be registered
 * and later unregistered on the same application object, and a null application makes either call
 * do nothing.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;

namespace ModelBrowser
{
    /// <summary>
    /// An observer to respond to document events.
    /// </summary>
    public sealed class DocumentEventObserver
    {
        private readonly IEventDispatcher eventDispatcher = null;

        public DocumentEventObserver(IEventDispatcher eventDispatcher)
        {
            this.eventDispatcher = eventDispatcher;
        }

       /// <summary>
       /// Calling this twice without unregistering attaches each handler twice, so every document
       /// event would then dispatch RecentFileChanged twice.
       /// </summary>
       public void RegisterEventHandlers(ControlledApplication application)
       {
            if (application != null)
            {
                application.DocumentOpened += DocumentOpened;
                application.DocumentSaved += DocumentSaved;
                application.DocumentSavedAs += DocumentSavedAs;
                application.DocumentSynchronizedWithCentral += DocumentSynchronizedWithCentral;
            }
        }

        /// <summary>
        /// Removal only works because these are the same instance-method handlers that were added;
        /// another observer instance cannot detach them.
        /// </summary>
        public void UnRegisterEventHandlers(ControlledApplication application)
        {
            if (application != null)
            {
                application.DocumentOpened -= DocumentOpened;
                application.DocumentSaved -= DocumentSaved;
                application.DocumentSavedAs -= DocumentSavedAs;
                application.DocumentSynchronizedWithCentral -= DocumentSynchronizedWithCentral;

            }
        }

        /// <summary>
        /// Event arguments are ignored, so all four handlers send one payload with no document
        /// details.
        /// </summary>
        private void DocumentSavedAs(object sender, DocumentSavedAsEventArgs e)
        {
            eventDispatcher?.DispatchEvent(new object[] { "RecentFileChanged" });
        }

        private void DocumentSaved(object sender, DocumentSavedEventArgs e)
        {
            eventDispatcher?.DispatchEvent(new object[] { "RecentFileChanged" });
        }

        private void DocumentSynchronizedWithCentral(object sender, DocumentSynchronizedWithCentralEventArgs e)
        {
            eventDispatcher?.DispatchEvent(new object[] { "RecentFileChanged" });
        }

        private void DocumentOpened(object sender, DocumentOpenedEventArgs e)
        {
            eventDispatcher?.DispatchEvent(new object[] { "RecentFileChanged" });
        }
    }
}
