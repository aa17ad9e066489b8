// Stand-in for the cloud services' extension library: the retry and two-legged token handlers for
// HttpClient, and their registration.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Extensions.Http.ForgeOAuth;
using Microsoft.Extensions.DependencyInjection;

namespace Autodesk.Extensions.Http.ForgeRetry
{
    /// <summary>
    /// Sends a request again, up to MaxRetries times, while the reply is a 5xx or 429.
    /// </summary>
    public class ForgeRetryHandler : DelegatingHandler
    {
        public const int MaxRetries = 2;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            for (int attempt = 0; ; attempt++)
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                int code = (int)response.StatusCode;
                if (attempt >= MaxRetries || (code < 500 && code != 429))
                    return response;
                response.Dispose();
            }
        }
    }

    public static class ForgeRetryExtensions
    {
        public static IServiceCollection AddForgeRetryHandlerServices(this IServiceCollection services)
        {
            services.AddTransient<ForgeRetryHandler>();
            return services;
        }

        public static IHttpClientBuilder AddForgeRetryHandler(this IHttpClientBuilder builder)
        {
            return builder.AddHttpMessageHandler<ForgeRetryHandler>();
        }
    }
}

namespace Autodesk.Extensions.Http.ForgeTwoLegged
{
    public class ForgeTwoLeggedConfig
    {
        public string AccessKey { get; set; }
        public string Secret { get; set; }
        public string Scope { get; set; }
    }

    /// <summary>
    /// Puts a two-legged bearer token, fetched through the registered IForgeOAuthClient, on each request.
    /// </summary>
    public class ForgeTwoLeggedHandler : DelegatingHandler
    {
        private readonly IForgeOAuthClient _oauth;
        private readonly ForgeTwoLeggedConfig _config;

        public ForgeTwoLeggedHandler(IForgeOAuthClient oauth, ForgeTwoLeggedConfig config)
        {
            _oauth = oauth;
            _config = config;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await _oauth.Authenticate(_config.AccessKey, _config.Secret, _config.Scope, "client_credentials", cancellationToken).ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }

    public static class ForgeTwoLeggedExtensions
    {
        public static IServiceCollection AddForgeTwoLeggedHandlerServices(this IServiceCollection services, ForgeTwoLeggedConfig config)
        {
            services.AddSingleton(config);
            services.AddTransient<ForgeTwoLeggedHandler>();
            return services;
        }

        public static IHttpClientBuilder AddForgeTwoLeggedHandler(this IHttpClientBuilder builder)
        {
            return builder.AddHttpMessageHandler<ForgeTwoLeggedHandler>();
        }
    }
}
