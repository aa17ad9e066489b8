// Stand-in for the change-tracking core library's services: the tracker contract, the helper that
// keeps found changes, and the clients of the cloud items API and of the indexing web service.
// Their address comes from the setting LIGHTBOX_SERVICE_URL (an environment variable), by default a
// server on this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Nucleus.Index.Client.V2;
using LightboxCore.Model;
using LightboxCore.Repository;
using Newtonsoft.Json;

namespace LightboxCore.Services
{
    public interface IChangesFilter
    {
        bool Accept(ChangeInfo change);
    }

    public interface IChangesTracker
    {
        Task<ChangesStatus> GetChangesStatusAsync(string strLBProjectId, int nReferenceId, IChangesFilter filterChanges = null, int targetVer = 0);
        bool AcknowledgeObjectChanges(string strLBProjectId, int nReferenceId, string externalId);
    }

    public static class ChangesHelper
    {
        /// <summary>A newer change of an object replaces the one kept for it.</summary>
        public static void MergeChanges(IChangesRepository repo, IEnumerable<ChangeInfo> changes)
        {
            foreach (ChangeInfo change in changes ?? Enumerable.Empty<ChangeInfo>())
            {
                repo.Remove(change);
                repo.Add(change);
            }
        }

        public static ChangesStatus GetChangesStatus(string projectId, int referenceId, IChangesFilter filter)
        {
            IChangesRepository repo = Engine.GetChangesRepository(projectId)
                ?? throw new InvalidOperationException("Unable to access changes repository");
            var status = new ChangesStatus();
            foreach (ChangeInfo change in repo.FindByReferenceId(referenceId).Where(x => filter == null || filter.Accept(x)))
            {
                switch (change.ChangeType)
                {
                    case ChangeTypeEnum.Add: status.Added.Add(change); break;
                    case ChangeTypeEnum.Del: status.Deleted.Add(change); break;
                    case ChangeTypeEnum.Change: status.Modified.Add(change); break;
                }
            }
            return status;
        }
    }

    /// <summary>The service addresses of an environment, under the base address the setting gives.</summary>
    public class ForgeApiEndpoints
    {
        public const string Setting = "LIGHTBOX_SERVICE_URL";

        public string BasePath { get; }
        public Uri ConstructionIndexBasePath { get; }

        public ForgeApiEndpoints(ServiceEnvironment environment)
        {
            string url = System.Environment.GetEnvironmentVariable(Setting);
            BasePath = string.IsNullOrEmpty(url) ? "http://127.0.0.1:8080/" : url.TrimEnd('/') + "/";
            ConstructionIndexBasePath = new Uri(new Uri(BasePath), "construction/index/v2/");
        }
    }

    /// <summary>Sends the current access token with each request.</summary>
    public class ForgeClientDelegatingHandler : DelegatingHandler
    {
        private readonly Func<string> _token;

        public ForgeClientDelegatingHandler(Func<string> token) : base(new HttpClientHandler())
        {
            _token = token;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string token = _token();
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            return base.SendAsync(request, cancellationToken);
        }
    }

    public interface IIndexClientV2Proxy
    {
        IndexClient IndexingServiceClient { get; }
        /// <summary>The rows of a diff query's properties, one JSON document after another.</summary>
        Task<string> GetDiffPropertiesAsync(Guid projectId, string diffId, string queryId);
        /// <summary>The property fields of a diff, one JSON document after another.</summary>
        Task<string> GetDiffFieldsAsync(Guid projectId, string diffId);
    }

    public class IndexClientV2Proxy : IIndexClientV2Proxy
    {
        public IndexClient IndexingServiceClient { get; }

        public IndexClientV2Proxy(HttpClient httpClient)
        {
            IndexingServiceClient = new IndexClient(httpClient);
        }

        public Task<string> GetDiffPropertiesAsync(Guid projectId, string diffId, string queryId)
        {
            return IndexingServiceClient.GetRawAsync($"projects/{projectId}/diffs/{diffId}/queries/{queryId}/properties");
        }

        public Task<string> GetDiffFieldsAsync(Guid projectId, string diffId)
        {
            return IndexingServiceClient.GetRawAsync($"projects/{projectId}/diffs/{diffId}/fields");
        }
    }

    public interface IItemsApiProxy
    {
        Task<Autodesk.Forge.Model.Versions> GetItemVersionsAsync(string projectId, string itemId);
    }

    /// <summary>Reads an item's versions from the cloud data API.</summary>
    public class ItemsApiProxy : IItemsApiProxy
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly string _basePath;

        public ItemsApiProxy(string basePath)
        {
            _basePath = basePath.TrimEnd('/') + "/";
        }

        public async Task<Autodesk.Forge.Model.Versions> GetItemVersionsAsync(string projectId, string itemId)
        {
            string url = $"{_basePath}data/v1/projects/{Uri.EscapeDataString(projectId)}/items/{Uri.EscapeDataString(itemId)}/versions";
            using (HttpResponseMessage resp = await Http.GetAsync(url).ConfigureAwait(false))
            {
                resp.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<Autodesk.Forge.Model.Versions>(await resp.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}
