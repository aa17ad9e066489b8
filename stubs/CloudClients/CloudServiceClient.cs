// Stand-in for the cloud model services' clients (management: entitlements and model sync status;
// versioning: publishing): each call needs the signed-in user's token, then asks the service at the
// address the settings client gives. The stand-in's sign-in service signs nobody in, so every call
// fails with "not signed in" and the entitlement stays undefined.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using CloudSettingsClient;

namespace ModelBrowserDB.C4R
{
    public abstract class CloudServiceClient
    {
        private static readonly HttpClient s_http = new HttpClient();

        protected static async Task<string> SendAsync(HttpMethod method, string region, string service, string path)
        {
            string token = Autodesk.Revit.AdWebServicesBase.GetInstance()?.GetOAuth2AccessToken();
            if (string.IsNullOrEmpty(token))
                throw new UnauthorizedAccessException("Not signed in: the cloud service needs a signed-in user.");
            Uri endpoint = await SettingsClientWrapper.GetServiceEndpointAsync(region, service).ConfigureAwait(false);
            var request = new HttpRequestMessage(method, new Uri(endpoint, path));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            HttpResponseMessage response = await s_http.SendAsync(request).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        }
    }

    public class ManagementServiceClient : CloudServiceClient
    {
        public Task<string> getModelSWCStatusAsync(string region, Guid projectGuid, Guid modelGuid) =>
            SendAsync(HttpMethod.Get, region, SettingsClientWrapper.ManagementServiceName, "projects/" + projectGuid + "/models/" + modelGuid + "/swcstatus");
    }

    public class VersioningServiceClient : CloudServiceClient
    {
        public Task<string> publishModelLatestVersionWithLinks(string region, Guid projectGuid, Guid modelGuid) =>
            SendAsync(HttpMethod.Post, region, SettingsClientWrapper.VersioningServiceName, "projects/" + projectGuid + "/models/" + modelGuid + "/publish?links=true");

        public Task<string> publishModelLatestVersionWithoutLinks(string region, Guid projectGuid, Guid modelGuid) =>
            SendAsync(HttpMethod.Post, region, SettingsClientWrapper.VersioningServiceName, "projects/" + projectGuid + "/models/" + modelGuid + "/publish?links=false");

        public Task<string> getModelVersionPublishInfo(string region, Guid projectGuid, Guid modelGuid, int version) =>
            SendAsync(HttpMethod.Get, region, SettingsClientWrapper.VersioningServiceName, "projects/" + projectGuid + "/models/" + modelGuid + "/versions/" + version + "/publishinfo");
    }
}

namespace CloudSettingsClient
{
    /// <summary>The user's cloud entitlements, as the management service answers them.</summary>
    public enum Entitlements { Undefined = 0, None = 1, CloudModel = 2, CloudWorksharing = 3, All = 4 }

    public static class ManagementClientWrapper
    {
        public static async Task<Entitlements> GetEntitlementsAsync()
        {
            string answer = await ManagementServiceClientAccess.GetEntitlementsAsync().ConfigureAwait(false);
            return (Entitlements)Enum.Parse(typeof(Entitlements), answer.Trim().Trim('"'), true);
        }

        private class ManagementServiceClientAccess : ModelBrowserDB.C4R.CloudServiceClient
        {
            internal static Task<string> GetEntitlementsAsync() =>
                SendAsync(HttpMethod.Get, SettingsClientWrapper.DefaultRegion, SettingsClientWrapper.ManagementServiceName, "entitlements");
        }
    }
}
