// Stand-in for the host's web-services sign-in state as the home screen reads it: whether someone
// is signed in (nobody: the stand-in has no sign-in service), the user, the token, the server, and
// the observers of sign-in changes (those of AdWebServices).
using System;
using System.Collections.Generic;
using Autodesk.Revit.SSONET;

namespace Autodesk.Revit
{
    public enum AdWebServicesEnvironment { ServiceProduction, ServiceStaging, ServiceGovernment }

    public partial class AdWebServicesBase
    {
        private readonly Dictionary<Guid, IAdWebServicesObserver> m_observers = new Dictionary<Guid, IAdWebServicesObserver>();

        public bool IsLoggedIn() => AdWebServices.IsLoggedIn();

        /// <summary>A sign-in that was never made counts as expired.</summary>
        public bool IsLoginExpired() => !IsLoggedIn();

        public string GetUserId() => AdWebServices.GetUserId();

        public string GetOAuth2AccessToken() => AdWebServices.GetOAuth2AccessToken();

        public AdWebServicesEnvironment Environment => AdWebServicesEnvironment.ServiceProduction;

        public bool IsUsingStagingServer() => Environment == AdWebServicesEnvironment.ServiceStaging;

        public void AddObserver(IAdWebServicesObserver observer)
        {
            m_observers[observer.GetId()] = observer;
            AdWebServices.AddObserver(observer);
        }

        public void RemoveObserver(Guid id)
        {
            if (m_observers.TryGetValue(id, out IAdWebServicesObserver observer))
                AdWebServices.RemoveObserver(observer);
            m_observers.Remove(id);
        }
    }

    /// <summary>The host's sign-in window: asked to sign in, it tells the user that no sign-in service is reachable.</summary>
    public class AdWebServicesBaseUI
    {
        private static readonly AdWebServicesBaseUI Instance = new AdWebServicesBaseUI();

        public static AdWebServicesBaseUI GetInstance() => Instance;

        public void Login() => HostStandIn.HostJournal.Write("Sign-in asked for: no sign-in service is reachable, nobody is signed in.");
    }
}
