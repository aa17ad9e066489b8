using System;
using Newtonsoft.Json;

namespace ModelBrowser
{
    /// <summary>
    /// A model as the home page lists and opens it: a local file (Id is its path) or a cloud model
    /// (region, project and model guids); the thumbnail travels as a data URL.
    /// </summary>
    public class RevitFileInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("extensionType")]
        public string ExtensionType { get; set; }

        [JsonProperty("thumbnailImage")]
        public string ThumbnailImage { get; set; }

        [JsonProperty("lastModifiedTime")]
        public DateTime LastModifiedTime { get; set; }

        [JsonProperty("modelType")]
        public string ModelType { get; set; }

        [JsonProperty("size")]
        public long Size { get; set; }

        [JsonProperty("itemType")]
        public string ItemType { get; set; }

        [JsonProperty("isWorkshared")]
        public bool IsWorkshared { get; set; }

        [JsonProperty("isCloud")]
        public bool IsCloud { get; set; }

        [JsonProperty("isPinned")]
        public bool IsPinned { get; set; }

        [JsonProperty("projectGuid")]
        public string ProjectGuid { get; set; }

        [JsonProperty("modelGuid")]
        public string ModelGuid { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("modelVersion")]
        public int ModelVersion { get; set; }

        [JsonProperty("displayVersion")]
        public string DisplayVersion { get; set; }

        [JsonProperty("displayTime")]
        public string DisplayTime { get; set; }
    }
}
