/*
 * Resolves the latest snapshot revision id of a data exchange from its exchange file URN, using
 * the generated FDX client. It first queries exchanges filtered by that URN and requires exactly
 * one match. It then uses that match's collection id and exchange id to list snapshot revisions
 * and returns the first revision's id. A 404 yields null, whether it arrives directly or wrapped
 * in an AggregateException. Other FDX failures become InvalidOperationException, and anything else
 * is logged and rethrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.Extensions;
using log4net;
using Autodesk.FDX.Generated.Client;
using Autodesk.FDX.Generated.Entities;

namespace Autodesk.RevitExtractor.ApiClient
{
  class DataModelApiClient : IDataModelApiClient
  {
    private readonly FDXClient _fdxClient;
    private readonly ILog _log = LogManager.GetLogger(typeof(DataModelApiClient));

    public DataModelApiClient(System.Net.Http.HttpClient httpClient)
    {
      Check.IsNotNull(httpClient, "httpClient");
      _fdxClient = new FDXClient(httpClient);
    }

    public async Task<string> GetLastRevisionAsync(string exchangeUrn)
    {
      try
      {
        Check.IsNotNullOrWhitespace(exchangeUrn, "exchangeUrn");
        // The filter matches the exchangeFileUrn attribute against the given URN; the three
        // leading nulls leave the other parameters unset.
        var spaceResponse = await _fdxClient.GetExchangesAsync(null, null, null, $"attribute.exchangeFileUrn=={exchangeUrn}");
        // Zero matches and several matches both fail here, because the revision lookup needs one
        // collection and one exchange.
        Check.IsEqual(spaceResponse.Results.Count, 1, "Count");
        var collectionId = spaceResponse.Results.First().Collection.Id;
        var exchangeId = spaceResponse.Results.First().Id;
        Check.IsNotNullOrWhitespace(collectionId, "collectionId");
        Check.IsNotNullOrWhitespace(exchangeId, "exchangeId");
        var revisionResponse = await _fdxClient.GetExchangeSnapshotRevisionsAsync(collectionId, exchangeId, null, null, null);
        // The first listed revision is taken as the latest; a null result list leaves revisionId
        // null, and the next check rejects it.
        var revisionId=revisionResponse.Results?.First()?.RevisionId;
        Check.IsNotNullOrWhitespace(revisionId, "revisionId");
        return revisionId;
      }
      catch (AggregateException e)
      {
        _log.Error("Failed on calling FDX API.");
        // A wrapped 404 is handled the same as a direct one: there is no revision, so the result
        // is null.
        if ((e.InnerException as FDXException)?.StatusCode == 404)
        {
          return null;
        }
        throw new InvalidOperationException("Failed on calling FDX API for " + e.InnerException.Message + ".", e.InnerException);
      }
      catch (FDXException e)
      {
        if (e.StatusCode == 404)
        {
          _log.Error("No revision found.");
          return null;
        }

        _log.Error("Failed to get response from FDX service for " + e.Message);
        throw new InvalidOperationException("Fail to get revisions from exchange for " + e.Message + ".", e);
      }
      catch (Exception e)
      {
        _log.Error("Failed to get revision for " + e.Message);
        throw;
      }
    }
  }
}
