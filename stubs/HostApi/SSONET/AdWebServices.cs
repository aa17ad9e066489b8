// Stand-in for the host's AdWebServices.
using System.Collections.Generic;

namespace Autodesk.Revit.SSONET
{
    public static class AdWebServices
    {
        private static readonly List<IAdWebServicesObserver> s_observers = new List<IAdWebServicesObserver>();

        /// <summary>The stand-in has no sign-in service: nobody is ever signed in.</summary>
        public static bool IsLoggedIn() => false;
        public static string GetUserId() => "";
        public static string GetOAuth2AccessToken() => "";
        public static void AddObserver(IAdWebServicesObserver observer) => s_observers.Add(observer);
        public static void RemoveObserver(IAdWebServicesObserver observer) => s_observers.Remove(observer);
    }
}
