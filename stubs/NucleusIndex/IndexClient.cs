// Stand-in for the indexing web service's client (version 2 of its API): plain JSON calls over the
// HttpClient it is given, whose BaseAddress points at the service.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autodesk.Nucleus.Index.Entities.V2;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Autodesk.Nucleus.Index.Client.V2
{
    /// <summary>The service answered with an error status.</summary>
    public class IndexException : Exception
    {
        public IndexException(string message) : base(message) { }
    }

    public class IndexClient
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly HttpClient _http;

        public IndexClient(HttpClient http)
        {
            _http = http;
        }

        /// <summary>Starts (or looks up) the index jobs of the versions and answers their states.</summary>
        public Task<IndexJobStatusBatch> PostIndexJobsBatchStatusAsync(bool Batch, IndexVersionsQueryRequest body, Guid projectId)
        {
            return PostAsync<IndexJobStatusBatch>($"projects/{projectId}/indexes/batch-status?batch={(Batch ? "true" : "false")}", body);
        }

        /// <summary>Starts (or looks up) the diff jobs of the version pairs and answers their states.</summary>
        public Task<DiffJobStatusBatch> PostDiffJobsBatchStatusAsync(bool Batch, DiffVersionsQueryRequest body, Guid projectId)
        {
            return PostAsync<DiffJobStatusBatch>($"projects/{projectId}/diffs/batch-status?batch={(Batch ? "true" : "false")}", body);
        }

        /// <summary>The first row of a diff's properties stream.</summary>
        public async Task<DiffIndexDef> GetDiffPropertiesAsync(Guid projectId, string jobId)
        {
            return ReadFirst<DiffIndexDef>(await GetRawAsync($"projects/{projectId}/diffs/{jobId}/properties").ConfigureAwait(false));
        }

        /// <summary>The first row of a diff's fields stream.</summary>
        public async Task<FieldsDef> GetDiffFieldsAsync(Guid projectId, string jobId)
        {
            return ReadFirst<FieldsDef>(await GetRawAsync($"projects/{projectId}/diffs/{jobId}/fields").ConfigureAwait(false));
        }

        /// <summary>The body of a GET on a path relative to the service address.</summary>
        public async Task<string> GetRawAsync(string relativePath)
        {
            using (HttpResponseMessage resp = await _http.GetAsync(relativePath).ConfigureAwait(false))
            {
                return await ReadAsync(resp).ConfigureAwait(false);
            }
        }

        private async Task<T> PostAsync<T>(string relativePath, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json");
            using (HttpResponseMessage resp = await _http.PostAsync(relativePath, content).ConfigureAwait(false))
            {
                return JsonConvert.DeserializeObject<T>(await ReadAsync(resp).ConfigureAwait(false), Settings);
            }
        }

        private static async Task<string> ReadAsync(HttpResponseMessage resp)
        {
            string text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!resp.IsSuccessStatusCode)
            {
                throw new IndexException($"{(int)resp.StatusCode} {resp.ReasonPhrase}: {text}");
            }
            return text;
        }

        private static T ReadFirst<T>(string rows) where T : class
        {
            using (var reader = new JsonTextReader(new StringReader(rows)) { SupportMultipleContent = true })
            {
                return reader.Read() ? JsonSerializer.Create(Settings).Deserialize<T>(reader) : null;
            }
        }
    }
}
