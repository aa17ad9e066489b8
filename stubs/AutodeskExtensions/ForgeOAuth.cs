// Stand-in for the cloud services' extension library: the OAuth client that trades a key and secret for a
// token at the token endpoint below the client's base address.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Autodesk.Extensions.Http.ForgeOAuth.Exceptions;

namespace Autodesk.Extensions.Http.ForgeOAuth
{
    public class ForgeOAuthToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
    }

    public interface IForgeOAuthClient
    {
        Task<ForgeOAuthToken> Authenticate(string clientId, string clientSecret, string scope, string grantType, CancellationToken cancellationToken);
    }

    public class ForgeOAuthClient : IForgeOAuthClient
    {
        public const string TokenPath = "token";

        private readonly HttpClient _httpClient;

        public ForgeOAuthClient(HttpClient httpClient)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        /// <summary>
        /// Posts the key, secret, scope and grant type as a form; a reply other than 2xx throws ForgeOAuthClientException.
        /// </summary>
        public async Task<ForgeOAuthToken> Authenticate(string clientId, string clientSecret, string scope, string grantType, CancellationToken cancellationToken)
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["client_id"] = clientId, ["client_secret"] = clientSecret, ["grant_type"] = grantType, ["scope"] = scope,
            });
            var uri = _httpClient.BaseAddress == null ? new Uri(TokenPath, UriKind.Relative) : new Uri(_httpClient.BaseAddress, TokenPath);
            using (var response = await _httpClient.PostAsync(uri, form, cancellationToken).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new ForgeOAuthClientException((int)response.StatusCode, body);
                return JsonConvert.DeserializeObject<ForgeOAuthToken>(body);
            }
        }
    }
}

namespace Autodesk.Extensions.Http.ForgeOAuth.Exceptions
{
    public class ForgeOAuthClientException : Exception
    {
        public int StatusCode { get; }

        public ForgeOAuthClientException(int statusCode, string message) : base($"Token request failed ({statusCode}): {message}")
        {
            StatusCode = statusCode;
        }
    }
}
