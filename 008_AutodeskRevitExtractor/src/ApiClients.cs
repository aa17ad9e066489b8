using System.Threading.Tasks;

namespace Autodesk.RevitExtractor
{
  /// <summary>
  /// Fetches the key and secret from the worker's credential service.
  /// </summary>
  public interface IWorkerJarApiClient
  {
    Credential GetCredential(bool enableRetry);
  }

  /// <summary>
  /// Fetches an access token for a key and secret.
  /// </summary>
  public interface IForgeOAuthApiClient
  {
    string GetToken(string clientId, string clientSecret);
  }

  /// <summary>
  /// Asks the data-exchange service for the last revision exported to an exchange urn.
  /// </summary>
  public interface IDataModelApiClient
  {
    Task<string> GetLastRevisionAsync(string exchangeUrn);
  }
}
