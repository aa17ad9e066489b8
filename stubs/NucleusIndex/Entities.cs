// Stand-in for the indexing web service's client models (version 2 of its API): the index and
// diff job requests and statuses, and the rows of a diff's fields and properties streams.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Autodesk.Nucleus.Index.Entities.V2
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum JobState { INPROGRESS, FINISHED, FAILED }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum DiffType { ADD, REMOVE, MODIFY }

    /// <summary>Asks for the indexes of the given versions.</summary>
    public class IndexVersionsQueryRequest
    {
        public List<Versions> Versions { get; set; } = new List<Versions>();
    }

    public class Versions
    {
        public string VersionUrn { get; set; }
    }

    public class ResourceError
    {
        public string Title { get; set; }
        public string Detail { get; set; }
    }

    public class IndexJobStatus
    {
        public List<string> VersionUrns { get; set; } = new List<string>();
        public JobState State { get; set; }
        public List<ResourceError> Errors { get; set; }
    }

    public class IndexJobStatusBatch
    {
        public List<IndexJobStatus> Indexes { get; set; } = new List<IndexJobStatus>();
    }

    /// <summary>A filter of a diff query; its operators are written as the object's own properties.</summary>
    public class SqlBinaryExpression
    {
        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>Asks for the differences between pairs of versions.</summary>
    public class DiffVersionsQueryRequest
    {
        public List<Diffs> Diffs { get; set; } = new List<Diffs>();
    }

    public class Diffs
    {
        public string PrevVersionUrn { get; set; }
        public string CurVersionUrn { get; set; }
        public SqlBinaryExpression Query { get; set; }
    }

    public class DiffStats
    {
        public int Added { get; set; }
        public int Modified { get; set; }
        public int Removed { get; set; }
    }

    public class DiffJobStatus
    {
        public string DiffId { get; set; }
        public string QueryId { get; set; }
        public JobState State { get; set; }
        public DiffStats Stats { get; set; } = new DiffStats();
        public List<ResourceError> Errors { get; set; }
    }

    public class DiffJobStatusBatch
    {
        public List<DiffJobStatus> Diffs { get; set; } = new List<DiffJobStatus>();
    }

    public class Vector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>One object of an index: its properties (field key to value), geometry hash and box.</summary>
    public class IndexDef
    {
        public string ExternalId { get; set; }
        public object Props { get; set; }
        public string GeomHash { get; set; }
        public Vector3 BboxMin { get; set; }
        public Vector3 BboxMax { get; set; }
    }

    /// <summary>One row of a diff: the object as it is now and, in Prev, as it was.</summary>
    public class DiffIndexDef : IndexDef
    {
        public DiffType Type { get; set; }
        public IndexDef Prev { get; set; }
    }

    /// <summary>One property field: the key the rows use, and its category and name.</summary>
    public class FieldsDef
    {
        public string Key { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
    }
}
