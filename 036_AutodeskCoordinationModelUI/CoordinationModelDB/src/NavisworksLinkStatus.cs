using System;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>One link as the link dialog edits it; TypeId ties it to its data type in the document.</summary>
  public class NavisworksLinkStatus
  {
    public Guid TypeId { get; set; }
    public string LinkName { get; set; }
    public string SavedPath { get; set; }
    public NavisworksLinkPathType SavedPathType { get; set; }
    public string AbsolutePath { get; set; }
    public NavisworksLinkStatusType Status { get; set; }
    public string FileSize { get; set; }
    public NavisworksLinkPositionType Positioning { get; set; }
    public int InstancesCount { get; set; }
    public bool IsPathTypeEditable { get; set; }

    /// <summary>A link not yet in the document gets the id its data type will have.</summary>
    public void InitializeId()
    {
      if (TypeId == Guid.Empty)
        TypeId = Guid.NewGuid();
    }

    public void SetFormattedSize(long bytes)
    {
      FileSize = Utilities.FormatSize(bytes);
    }
  }
}
