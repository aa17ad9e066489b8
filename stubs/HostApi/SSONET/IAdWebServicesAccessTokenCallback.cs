// Stand-in for the host's interface through which an add-in supplies access tokens to its web services.
namespace Autodesk.Revit.SSONET
{
    public interface IAdWebServicesAccessTokenCallback
    {
        string GetAccessToken();
        string GetOAuth2AccessToken();
        bool IsOAuth2TokenExpired();
        int GetOAuth2TokenExpiryDate();
        bool RefreshOAuth2Token(bool waitToFinish);
    }
}
