/*
 * Holds only a document and a link type id. DataType and Status are looked up again on each read,
 * so they reflect the document's current state. UpdateLinkStatus copies both into the Link row
 * that the dialog displays.
 */
using System.Linq;
using Autodesk.Revit.DB;
using static Autodesk.CoordinationModelDB.BIM360ExternalDataTypeServer;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>The server of one linked model in a document: its data type and the status it reports.</summary>
  public class NavisworksServer
  {
    private readonly Document m_document;

    internal NavisworksServer(Document document, ElementId linkTypeId)
    {
      m_document = document;
      LinkTypeId = linkTypeId;
    }

    internal ElementId LinkTypeId { get; }
    /// <summary>
    /// The type id is the key into the document's data types registered under the server's Id.
    /// </summary>
    internal ExternalDataType DataType => ExternalDataTypeManager.GetExternalDataTypes(m_document, Id)[LinkTypeId];
    public NavisworksLinkStatus Link { get; set; }

    /// <summary>
    /// Queried from the server on every access; UpdateLinkStatus reads it once into a local.
    /// </summary>
    private ExternalDataTypeStatus Status => GetBIM360ExternalDataTypeServer().GetStatus(m_document, LinkTypeId, DataType);

    public bool IsUnloaded => Status == ExternalDataTypeStatus.Unloaded;

    /// <summary>Fills Link from the data type and its status in the document.</summary>
    public void UpdateLinkStatus()
    {
      // A server without a row has nothing to fill.
      if (Link == null)
        return;
      ExternalDataType dataType = DataType;
      Link.TypeId = dataType.Id;
      Link.LinkName = dataType.GetProperty(LinkProperties.ModelName.ToString());
      Link.SavedPath = dataType.GetProperty(LinkProperties.Path.ToString());
      // Anything other than exactly "Relative", a missing property included, reads as Absolute.
      Link.SavedPathType = dataType.GetProperty(LinkProperties.PathType.ToString()) == "Relative" ? NavisworksLinkPathType.Relative : NavisworksLinkPathType.Absolute;
      Link.AbsolutePath = dataType.DataSource;
      ExternalDataTypeStatus status = Status;
      Link.Status = status == ExternalDataTypeStatus.Loaded ? NavisworksLinkStatusType.Loaded
        : status == ExternalDataTypeStatus.Unloaded ? NavisworksLinkStatusType.Unloaded : NavisworksLinkStatusType.NotFound;
      // Empty when DataSource is not an existing file, for example a cloud address.
      Link.FileSize = Utilities.GetFormattedFileSize(dataType.DataSource);
      // Counts the instances of this link placed in the document.
      Link.InstancesCount = ExternalDataTypeManager.GetInstancesOfExternalDataType(m_document, dataType).Count;
    }
  }
}
