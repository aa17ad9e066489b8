// Stand-in for the host's IAdWebServicesObserver.
using System;

namespace Autodesk.Revit.SSONET
{
    public interface IAdWebServicesObserver
    {
        Guid GetId();
        bool AboutToLogout();
        void AccountCreated();
        void LoggedIn();
        void LoggedOut();
        void LoggingOut();
        void ServerChanged();
        void TokenRefreshed();
    }
}
