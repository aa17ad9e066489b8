// Stand-in for the cloud settings client: the regions and the addresses of the cloud services, read
// from the settings (appSettings "CloudServiceUrl.<region>.<service>", else "CloudServiceUrl", default
// http://127.0.0.1:8080/) and the number of model versions a history page shows.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Bcg.Configuration;

namespace CloudSettingsClient
{
    public static class SettingsClientWrapper
    {
        public const string DefaultRegion = "US";
        public const string ManagementServiceName = "management";
        public const string GatewayServiceName = "gateway";
        public const string VersioningServiceName = "versioning";
        public const string ModelServiceName = "model";
        public const string DocsServiceName = "docs";

        private static string Setting(string key, string fallback) => ConfigurationManager.AppSettings[key] ?? fallback;

        public static Task<Uri> GetServiceEndpointAsync(string region, string serviceName) =>
            Task.FromResult(new Uri(new Uri(Setting("CloudServiceUrl." + region + "." + serviceName, Setting("CloudServiceUrl", "http://127.0.0.1:8080/"))), serviceName + "/"));

        /// <summary>The regions: the setting "CloudRegions" (comma-separated), else the default region.</summary>
        public static Task<RevitConfiguration> GetRevitConfigurationAsync() =>
            Task.FromResult(new RevitConfiguration { Rcm = new RcmConfiguration { Geomap = Setting("CloudRegions", DefaultRegion).Split(',').Select(r => new Geomap { Name = r.Trim() }).ToList() } });

        public static bool GetIsInsightEnabled() => Setting("InsightEnabled", "0") == "1";

        public static Task<EndpointElement> GetInsightEndpointAsync() => Endpoint("InsightUrl");

        public static Task<EndpointElement> GetInsightHealthEndpointAsync() => Endpoint("InsightHealthUrl");

        public static Task<IEnumerable<EndpointElement>> GetInsightSupportURLsAsync() =>
            Task.FromResult(Setting("InsightSupportUrls", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(u => EndpointElement.FromUri(new Uri(u.Trim()))));

        public static int GetModelHistoryPageSize() => int.Parse(Setting("ModelHistoryPageSize", "20"));

        private static Task<EndpointElement> Endpoint(string key)
        {
            string url = Setting(key, null);
            return Task.FromResult(url == null ? null : EndpointElement.FromUri(new Uri(url)));
        }
    }

    public class RevitConfiguration
    {
        public RcmConfiguration Rcm { get; set; }
    }

    public class RcmConfiguration
    {
        public List<Geomap> Geomap { get; set; }
    }

    public class Geomap
    {
        public string Name { get; set; }
    }
}
