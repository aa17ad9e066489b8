using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>
  /// The external data type server of coordination models: the properties a link shows, read from
  /// the linked file, and the status of a link in a document.
  /// </summary>
  public class BIM360ExternalDataTypeServer : IExternalDataTypeServer
  {
    public static readonly Guid Id = new Guid("6F1D3A52-7C0B-4E8A-9D21-5B3E8C4F0A17");

    public enum LinkProperties { Id, ModelName, Path, PathType, Size, LastDateSaved, Status, InstancesCount, ProjectLinkFrameId }

    private static readonly BIM360ExternalDataTypeServer s_server = new BIM360ExternalDataTypeServer();

    public static BIM360ExternalDataTypeServer GetBIM360ExternalDataTypeServer() => s_server;

    public Guid GetServerId() => Id;
    public ExternalServiceId GetServiceId() => ExternalServices.BuiltInExternalServices.ExternalDataTypeService;
    public string GetName() => "Coordination Model Data Type Server";
    public string GetVendorId() => "JALRANIX";
    public string GetDescription() => "Links of coordination models";

    public IList<ExternalDataPropertyInfo> GetTypePropertiesNames() => new[]
    {
      Info(LinkProperties.ModelName, "Model Name"), Info(LinkProperties.Status, "Status"), Info(LinkProperties.Size, "Size"),
      Info(LinkProperties.InstancesCount, "Instances"), Info(LinkProperties.Path, "Path"), Info(LinkProperties.PathType, "Path Type"),
      Info(LinkProperties.LastDateSaved, "Last Saved"),
    };

    private static ExternalDataPropertyInfo Info(LinkProperties key, string displayName) =>
      new ExternalDataPropertyInfo { KeyName = key.ToString(), DisplayName = displayName };

    /// <summary>A new link to a file is stored by its absolute path.</summary>
    public IDictionary<string, string> GetLinkProperties(Document document, string path) => new Dictionary<string, string>
    {
      [LinkProperties.Id.ToString()] = Guid.NewGuid().ToString(),
      [LinkProperties.ModelName.ToString()] = System.IO.Path.GetFileName(path),
      [LinkProperties.Path.ToString()] = path,
      [LinkProperties.PathType.ToString()] = "Absolute",
      [LinkProperties.Size.ToString()] = Utilities.GetFormattedFileSize(path),
      [LinkProperties.LastDateSaved.ToString()] = File.Exists(path) ? File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm") : "",
      [LinkProperties.ProjectLinkFrameId.ToString()] = "",
    };

    /// <summary>The status the host keeps for the link (loaded, unloaded, or a broken reference to a missing file).</summary>
    public ExternalDataTypeStatus GetStatus(Document document, ElementId linkTypeId, ExternalDataType dataType)
    {
      var link = document.GetElement(linkTypeId) as ExternalDataTypeElement;
      return link == null ? ExternalDataTypeStatus.NotFound : link.Status;
    }

    public static bool IsLinkLoaded(Document document, ElementId linkTypeId)
    {
      ExternalDataType dataType;
      return ExternalDataTypeManager.GetExternalDataTypes(document, Id).TryGetValue(linkTypeId, out dataType)
        && s_server.GetStatus(document, linkTypeId, dataType) == ExternalDataTypeStatus.Loaded;
    }

    /// <summary>
    /// From shared coordinates to the project's: the survey point (an element of that name placed
    /// at a point) is the shared origin; without one both systems coincide.
    /// </summary>
    public static Transform GetProjectPositionTransform(Document document)
    {
      var surveyPoint = new FilteredElementCollector(document).WhereElementIsNotElementType().ToElements()
        .FirstOrDefault(e => e.Name == "Survey Point" && e.Location is LocationPoint);
      return surveyPoint == null ? Transform.Identity : Transform.CreateTranslation(((LocationPoint)surveyPoint.Location).Point);
    }

    public static string GetLinkModelNameDisplayString(string modelName, string projectLinkFrameId) =>
      string.IsNullOrEmpty(projectLinkFrameId) ? modelName : modelName + " (" + projectLinkFrameId + ")";
  }
}
