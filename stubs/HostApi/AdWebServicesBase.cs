// Stand-in for the host's web-services entry: the add-in registers the callback that supplies access
// tokens, and the user the calls are made for.
using Autodesk.Revit.SSONET;

namespace Autodesk.Revit
{
    public partial class AdWebServicesBase
    {
        private static readonly AdWebServicesBase Instance = new AdWebServicesBase();
        private IAdWebServicesAccessTokenCallback m_callback;

        public static AdWebServicesBase GetInstance() => Instance;

        private string m_userId;

        public void RegisterAccessTokenCallback(IAdWebServicesAccessTokenCallback callback) { m_callback = callback; }

        public void SetUser(string userId, string userName) { m_userId = userId; }

        /// <summary>
        /// The token of the registered callback; null (not signed in) when none is registered.
        /// </summary>
        public string GetAccessToken() => m_callback?.GetAccessToken();
    }
}
