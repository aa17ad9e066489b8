using System.Collections.Generic;

namespace ParametersServiceDB.Parameters.Entities;

/// <summary>
/// The arguments of IParametersClient.ListParameters(accountId, collectionId, offset, limit,
/// parameterTypeIds) as one request.
/// </summary>
public class ListParametersRequest
{
    public string AccountId { get; set; }
    public string CollectionId { get; set; }
    public int? Offset { get; set; }
    public int? Limit { get; set; }
    /// <summary>Type ids to restrict to (up to 25 in one request).</summary>
    public List<string> ParameterTypeIds { get; set; }
}

/// <summary>
/// The arguments of IParametersClient.ListGroups / ListCategories(offset, limit, filterBindable)
/// as one request.
/// </summary>
public class ListBindingsRequest
{
    public int? Offset { get; set; }
    public int? Limit { get; set; }
    /// <summary>Bindable only if true, not bindable if false, all if null.</summary>
    public bool? FilterBindable { get; set; }
}
