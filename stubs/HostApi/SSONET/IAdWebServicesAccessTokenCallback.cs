// Stand-in for the host's IAdWebServicesAccessTokenCallback.

namespace Autodesk.Revit.SSONET
{
    public interface IAdWebServicesAccessTokenCallback
    {
        string GetAccessToken();
    }
}
