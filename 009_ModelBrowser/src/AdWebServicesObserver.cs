/*
 * Relays web-services sign-in notifications to a shared dispatcher as single-string payloads, so
 * its observers hear of login, logout, server and token changes. A null dispatcher drops every
 * notification.
 */
using System;
using Autodesk.Revit.SSONET;

namespace ModelBrowser
{
    /// <summary>
    /// An observer to respond to web services events.
    /// </summary>
    public sealed class AdWebServicesObserver : IAdWebServicesObserver
    {
        IEventDispatcher eventDispatcher;

        /// <summary>
        /// Generated once per instance, so GetId returns a stable identity for this observer's
        /// lifetime.
        /// </summary>
        Guid id = Guid.NewGuid();

        public AdWebServicesObserver(IEventDispatcher eventDispatcher)
        {
            this.eventDispatcher = eventDispatcher;
        }

        public Guid GetId() { return id; }

        /// <summary>
        /// Returns true and dispatches nothing; LoggingOut sends the logout event.
        /// </summary>
        public bool AboutToLogout() { return true; }

        public void AccountCreated() { }

        public void LoggedIn() { eventDispatcher?.DispatchEvent(new object[] { "LoggedIn" });  }

        public void LoggedOut() { eventDispatcher?.DispatchEvent(new object[] { "LoggedOut" }); }

        public void LoggingOut() { eventDispatcher?.DispatchEvent(new object[] { "LoggingOut" }); }

        public void ServerChanged() { eventDispatcher?.DispatchEvent(new object[] { "ServerChanged" }); }

        public void TokenRefreshed() { eventDispatcher?.DispatchEvent(new object[] { "TokenRefreshed" }); }
    }
}
