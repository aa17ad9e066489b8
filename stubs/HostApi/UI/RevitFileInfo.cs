// Stand-in for the host's RevitFileInfo.
using System;

namespace Autodesk.Revit.UI
{
    public class RevitFileInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Path { get; set; }
        public string ThumbnailPath { get; set; }
        public string ExtensionType { get; set; }
        public string ModelGuid { get; set; }
        public string ProjectGuid { get; set; }
        public string ProjectId { get; set; }
        public string FolderId { get; set; }
        public string Region { get; set; }
        public int ModelVersion { get; set; }
        public string DisplayVersion { get; set; }
        public string DisplayTime { get; set; }
        public string ModelType { get; set; }
        public long Size { get; set; }
        public DateTime LastModifiedTime { get; set; }
        public bool IsCloud { get; set; }
        public bool IsWorkshared { get; set; }
        public bool IsPinned { get; set; }
    }
}
