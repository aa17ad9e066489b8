/*
 * Supplies an OAuth2 access token on demand. It caches the token in _token and fetches a new one
 * through the injected OAuth client, using the stored key and secret, when the cached token is
 * missing or near expiry. GetAccessToken and GetOAuth2AccessToken refresh synchronously before
 * returning the cached value. RefreshOAuth2Token can also run the fetch on a background task.
 * Refresh failures are logged and reported as false, so a caller can still receive the old or a
 * null token.
 */
using System;
using Autodesk.Extensions;
using log4net;
using Autodesk.Extensions.Http.ForgeOAuth;
using System.Threading.Tasks;
using Autodesk.Extensions.Http.ForgeOAuth.Exceptions;
using Autodesk.Revit.SSONET;

namespace Autodesk.RevitExtractor
{
  class AccessTokenCallback : IAdWebServicesAccessTokenCallback
  {
    private readonly Credential _credential;
    private string _token;
    private readonly ILog _log = LogManager.GetLogger(typeof(AccessTokenCallback));
    private readonly IForgeOAuthApiClient _forgeOAuthApiClient;
    public AccessTokenCallback(IForgeOAuthApiClient forgeOAuthApiClient, Credential credential)
    {
      Check.IsNotNull(forgeOAuthApiClient, "forgeOAuthApiClient");
      Check.IsNotNull(credential, "credential");
      _forgeOAuthApiClient = forgeOAuthApiClient;
      _credential = credential;
    }

    public string GetAccessToken()
    {
      return GetOAuth2AccessToken();
    }

    public string GetOAuth2AccessToken()
    {
      if (IsOAuth2TokenExpired())
      {
        RefreshOAuth2Token(true);
      }
      // Only the token's length is logged, never the token itself; a null token formats as an
      // empty placeholder.
      _log.Info(string.Format("Delivering access token({0}) to token helper.", _token?.Length));
      return _token;
    }

    public bool IsOAuth2TokenExpired()
    {
      // An empty or unreadable token counts as expired, because its expiry resolves to -1.
      return JTokenUtils.IsOAuth2TokenExpired(_token);
    }

    public int GetOAuth2TokenExpiryDate()
    {
      return JTokenUtils.GetOAuth2TokenExpiryDate(_token);
    }

    private void RefreshToken()
    {
      Check.IsNotNullOrWhitespace(_credential.Key, "Key");
      Check.IsNotNullOrWhitespace(_credential.Secret, "Secret");
      _token = _forgeOAuthApiClient.GetToken(_credential.Key, _credential.Secret);
    }

    public bool RefreshOAuth2Token(bool waitToFinish)
    {
      try
      {
        // The cached token is replaced only when it is missing or inside the expiry margin, so
        // calls made with a fresh token only log.
        if (string.IsNullOrEmpty(_token) || IsOAuth2TokenExpired())
        {
          if (waitToFinish)
          {
            RefreshToken();
          }
          else
          {
            try
            {
              // Without waiting, the fetch runs on a pool thread and the method returns true at
              // once, before _token changes.
              System.Threading.Tasks.Task.Run(() => RefreshToken());
            }
            catch(AggregateException e)
            {
              throw e.InnerException;
            }
          }
        }
        _log.Info(string.Format("Refreshed token({0}).", _token?.Length));

        return true;
      }
      catch (InvalidOperationException e)
      {
        _log.Error("Failed to get credential.", e);
        return false;
      }
      catch (ForgeOAuthClientException e)
      {
        _log.Error("Failed to get token.", e);
        return false;
      }
      catch (Exception e)
      {
        _log.Error("Failed to refresh token.", e);
        return false;
      }
    }
  }
}
