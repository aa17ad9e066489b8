// Stand-in for the generated client of the cloud data-exchange service: queries exchanges and their
// snapshot revisions below the HttpClient's base address and reads the JSON replies.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Autodesk.FDX.Generated.Entities;
using Newtonsoft.Json;

namespace Autodesk.FDX.Generated.Entities
{
    public class Reference
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    public class Exchange
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("collection")]
        public Reference Collection { get; set; }
    }

    public class SnapshotRevision
    {
        [JsonProperty("revisionId")]
        public string RevisionId { get; set; }
    }

    public class PagedResults<T>
    {
        [JsonProperty("results")]
        public List<T> Results { get; set; } = new List<T>();
    }
}

namespace Autodesk.FDX.Generated.Client
{
    public class FDXException : Exception
    {
        public int StatusCode { get; }

        public FDXException(int statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }

    public class FDXClient
    {
        private readonly HttpClient _httpClient;

        public FDXClient(HttpClient httpClient)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public Task<PagedResults<Exchange>> GetExchangesAsync(string cursor, int? limit, string fields, string filters)
        {
            return GetAsync<PagedResults<Exchange>>("exchanges" + Query(("cursor", cursor), ("limit", limit?.ToString()), ("fields", fields), ("filters", filters)));
        }

        public Task<PagedResults<SnapshotRevision>> GetExchangeSnapshotRevisionsAsync(string collectionId, string exchangeId, string cursor, int? limit, string fields)
        {
            return GetAsync<PagedResults<SnapshotRevision>>($"collections/{Uri.EscapeDataString(collectionId)}/exchanges/{Uri.EscapeDataString(exchangeId)}/snapshots/revisions"
                + Query(("cursor", cursor), ("limit", limit?.ToString()), ("fields", fields)));
        }

        private static string Query(params (string name, string value)[] parameters)
        {
            var parts = new List<string>();
            foreach (var (name, value) in parameters)
                if (value != null)
                    parts.Add(name + "=" + Uri.EscapeDataString(value));
            return parts.Count == 0 ? "" : "?" + string.Join("&", parts);
        }

        /// <summary>
        /// A reply other than 2xx throws FDXException with its status code.
        /// </summary>
        private async Task<T> GetAsync<T>(string path)
        {
            var uri = _httpClient.BaseAddress == null ? new Uri(path, UriKind.Relative) : new Uri(new Uri(_httpClient.BaseAddress.ToString().TrimEnd('/') + "/"), path);
            using (var response = await _httpClient.GetAsync(uri).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new FDXException((int)response.StatusCode, body);
                return JsonConvert.DeserializeObject<T>(body);
            }
        }
    }
}
