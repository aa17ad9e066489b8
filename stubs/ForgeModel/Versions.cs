// Stand-in for the cloud data-management client's version models: the list of an item's versions
// as the items API answers it ({"data": [{"id": ..., "attributes": {"versionNumber": N}}]}).
using System.Collections.Generic;

namespace Autodesk.Forge.Model
{
    /// <summary>The versions of one item.</summary>
    public class Versions
    {
        public List<Version> Data { get; set; } = new List<Version>();
    }

    /// <summary>One version of an item: its urn and its number.</summary>
    public class Version
    {
        public string Id { get; set; }
        public VersionAttributes Attributes { get; set; }
    }

    public class VersionAttributes
    {
        public int? VersionNumber { get; set; }
    }
}
