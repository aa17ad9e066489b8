using ParametersServiceDB.Parameters.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Http.Fluent;
using Newtonsoft.Json.Linq;

// ReSharper disable CommentTypo

// ReSharper disable InconsistentNaming

namespace ParametersServiceDB.Parameters;

/// <summary>
/// Client interface for the Parameters service
/// GET /parameters/v1/collections/{collectionId}/parameters
/// GET /parameters/v1/collections/{collectionId}/groups
/// GET /parameters/v1/collections/{collectionId}/categories
/// GET  /parameters/v1/schemas/{typeId}
/// </summary>
public interface IParametersClient : IDisposable
{
    /// <summary>
    /// Gets parameters metadata (Description, Guid, TypeId, Name, CanVary, UserModifiable ...)
    /// </summary>
    /// <param name="typeId">Non empty type id (Base64Encoded)</param>
    /// <param name="ctx">Async context</param>
    Task<JsonResponse<JObject>> GetSchema(string typeId, CancellationToken ctx = default);


    /// <summary>
    /// Gets a pages containing DB attributes (parameters)
    /// </summary>
    /// <param name="accountId">Autodesk cloud account id</param>
    /// <param name="collectionId">Collection contained within the account</param>
    /// <param name="offset">Pagination offset</param>
    /// <param name="limit">The page size</param>
    /// <param name="parameterTypeIds">Optional list of type ids to restrict to (one request may contain up to 25 ids)</param>
    /// <param name="cancel">Async cancellations token</param>
    /// <returns>JSON http Response containing the pages of parameters</returns>
    Task<JsonResponse<ParametersPage>> ListParameters(
        string accountId,
        string collectionId,
        int? offset,
        int? limit,
        List<string> parameterTypeIds,
        CancellationToken cancel = default);

    /// <summary>
    /// Lists a page of parameters, like the overload above, with the request values passed as one
    /// ListParametersRequest instead of separate arguments. This follows the same pattern as the
    /// request-object overloads of ListGroups and ListCategories. An implementation must honour the
    /// same cancellation and return the same JsonResponse of ParametersPage, so callers can switch
    /// between the two forms. The cancellation token defaults to none, so omitting it means the
    /// call cannot be cancelled from outside.
    /// </summary>
    Task<JsonResponse<ParametersPage>> ListParameters(
        ListParametersRequest request,
        CancellationToken cancel = default);

    /// <summary>
    /// Lists the parameter groups  contained in a collection
    /// </summary>
    /// <param name="offset">Pagination offset</param>
    /// <param name="limit">The page size</param>
    /// <param name="filterBindable">Filter bindable if true, not if false, all if null</param>
    /// <param name="cancel">Async cancellation token</param>
    /// <returns>JSON http Response containing the list of groups</returns>
    Task<JsonResponse<GroupsPage>> ListGroups(
        int? offset,
        int? limit,
        bool? filterBindable,
        CancellationToken cancel = default);

    /// <summary>
    /// Lists the parameter groups  contained in a collection
    /// </summary>
    /// <param name="request">Encapsulates all request params</param>
    /// <param name="cancel">Async cancellation token</param>
    /// <returns>JSON http Response containing the list of groups</returns>

    Task<JsonResponse<GroupsPage>> ListGroups(
        ListBindingsRequest request,
        CancellationToken cancel = default);

    /// <summary>
    /// List parameter categories
    /// </summary>
    /// <param name="offset">Pagination offset</param>
    /// <param name="limit">The page size</param>
    /// <param name="filterBindable">Filter bindable if true, not if false, all if null</param>
    /// <param name="cancel">Async cancellation token</param>
    /// <returns>JSON http Response containing the list of categories</returns>
    Task<JsonResponse<CategoriesPage>> ListCategories(
        int? offset,
        int? limit,
        bool? filterBindable,
        CancellationToken cancel = default);


    /// <summary>
    /// List parameter categories
    /// </summary>
    /// <param name="request">Encapulates all the request parameters</param>
    /// <param name="cancel">Async cancellation token</param>
    /// <returns>JSON http Response containing the list of categories</returns>
    Task<JsonResponse<CategoriesPage>> ListCategories(
        ListBindingsRequest request,
        CancellationToken cancel = default);
}
