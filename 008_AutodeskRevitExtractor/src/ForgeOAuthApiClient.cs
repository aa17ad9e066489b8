/*
 * Requests an access token with the client-credentials grant and a fixed scope list, then returns
 * only the token string. Each call builds a new ForgeOAuthClient over the shared HttpClient and
 * blocks on the asynchronous authenticate call.
 */
using Autodesk.Extensions;
using Autodesk.Extensions.Http.ForgeOAuth;
using System.Threading;

namespace Autodesk.RevitExtractor
{
  public class ForgeOAuthApiClient : IForgeOAuthApiClient
  {
    private readonly System.Net.Http.HttpClient _httpClient;
    public ForgeOAuthApiClient(System.Net.Http.HttpClient httpClient)
    {
      Check.IsNotNull(httpClient, "httpClient");
      _httpClient = httpClient;
    }

    public const string Scope = "data:write data:read bucket:create bucket:read data:search";
    public const string GrantType = "client_credentials";

    public string GetToken(string clientId, string clientSecret)
    {
      Check.IsNotNullOrWhitespace(clientId, "clientId");
      Check.IsNotNullOrWhitespace(clientSecret, "clientSecret");
      var forgeClient = new ForgeOAuthClient(_httpClient);
      // Blocking on Result surfaces any failure wrapped in an AggregateException.
      return forgeClient.Authenticate(clientId, clientSecret, Scope, GrantType, CancellationToken.None).Result.AccessToken;
    }
  }
}
