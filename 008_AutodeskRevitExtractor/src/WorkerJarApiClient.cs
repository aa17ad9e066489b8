using System;
using Autodesk.Extensions;
using log4net;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net;
using System.Threading;

namespace Autodesk.RevitExtractor
{
  public class WorkerJarApiClient : IWorkerJarApiClient
  {
    private readonly HttpClient _httpClient;
    private readonly string _credentialUrl;
    private readonly ILog _log = LogManager.GetLogger(typeof(WorkerJarApiClient));

    public WorkerJarApiClient(HttpClient httpClient, string credentialUrl)
    {
      Check.IsNotNull(credentialUrl, "credentialUrl");
      Check.IsNotNull(httpClient, "httpClient");
      _httpClient = httpClient;
      _credentialUrl = credentialUrl;
      Check.IsNotNullOrWhitespace(_credentialUrl, "_credentialUrl");
    }

    /// <summary>
    /// Queries every endpoint at the same time. It returns the success response, or else a failed one
    /// (null when no endpoint answers), and throws when more than one endpoint succeeds.
    /// </summary>
    public HttpResponseMessage GetSuccessResponse()
    {
      HttpResponseMessage successResponse = null;
      HttpResponseMessage failedResponse = null;
      //_credentialUrl stores a string as the following"http://127.0.0.1:12345;http://127.0.0.1:10002"
      var allUrl = _credentialUrl.Split(';');
      int successCount = 0;
      Parallel.ForEach(allUrl, url => 
      {
        try
        {
          var response = _httpClient.GetAsync(new Uri(url)).Result;
          if (response?.IsSuccessStatusCode == true)
          {
            // Written from several threads at once. This is a single result only because more than
            // one success raises an exception.
            successResponse = response;
            Interlocked.Increment(ref successCount);
          }
          else
          {
            failedResponse = response;
          }
        }
        catch(Exception e)
        {
          _log.Error("Failed to get credential from workerjar. " + url,e);
        }
      });
      if(successCount > 1)
      {
        throw new InvalidOperationException("Fail to get credential, There are more than one channel can provide the credential.");
      }
      return successResponse ?? failedResponse;
    }

    public Credential GetCredential(bool enableRetry)
    {
      var response = GetSuccessResponse();
      if (response?.IsSuccessStatusCode != true)
      {
        int? statusCode = (int?)response?.StatusCode;
        // A 5xx response is retried once. When no endpoint answers, statusCode is null and the
        // call throws with no retry.
        if (enableRetry && statusCode >= 500 && statusCode < 600)
        {
          return GetCredential(false);
        }
        throw new InvalidOperationException(response?.ReasonPhrase ?? HttpStatusCode.InternalServerError.ToString());
      }

      var credential = JsonConvert.DeserializeObject<Credential>(response.Content.ReadAsStringAsync().Result);
      return credential;
    }
  }
}
