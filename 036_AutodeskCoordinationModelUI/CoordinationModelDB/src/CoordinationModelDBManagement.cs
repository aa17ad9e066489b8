/*
 * Turns link-dialog actions into edits of the document's coordination-model link types through
 * ExternalDataTypeManager. Placing, reloading and unloading first locate a link by comparing paths
 * with Find. CreateServer builds a new link type, and ApplyDialogChanges matches dialog rows to
 * existing links by data-type id. No state is kept between calls: each method reads the current
 * links from the document again.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using static Autodesk.CoordinationModelDB.BIM360ExternalDataTypeServer;

namespace Autodesk.CoordinationModelDB
{
  /// <summary>The link dialog's changes applied to the document's coordination-model links, found by their saved path.</summary>
  public static class CoordinationModelDBManagement
  {
    /// <summary>
    /// Resolves both the stored Path property and savedPath against the document's folder, then
    /// compares them ignoring case. Returns null when nothing matches, including when either path
    /// stays relative because the document has no saved path.
    /// </summary>
    private static NavisworksServer Find(Document document, string savedPath)
    {
      return NavisworksServerManagement.GetListOfServers(document).FirstOrDefault(s =>
        PathUtilities.AreThosePathsEquivalent(document, s.DataType.GetProperty(LinkProperties.Path.ToString()), savedPath));
    }

    /// <summary>
    /// False only when no link has that saved path; otherwise one more instance of the existing
    /// link type is added.
    /// </summary>
    public static bool CreateInstanceForServer(Document document, string savedPath, NavisworksLinkPositionType positioning)
    {
      NavisworksServer server = Find(document, savedPath);
      if (server == null)
        return false;
      Place(document, server.DataType, positioning);
      return true;
    }

    private static void Place(Document document, ExternalDataType dataType, NavisworksLinkPositionType positioning)
    {
      // SharedCoordinates uses the project position transform; the other choice places the
      // instance at the identity, origin to origin.
      dataType.SetInitialTransform(positioning == NavisworksLinkPositionType.SharedCoordinates ? GetProjectPositionTransform(document) : Transform.Identity);
      ExternalDataTypeManager.AddLink(document, dataType);
    }

    public static bool ReloadServer(Document document, string savedPath, ref NavisworksServer server)
    {
      // Null new paths leave the data type as it is, so the link reloads from its current source.
      return ReloadServer(document, savedPath, ref server, null, null);
    }

    /// <summary>Reloads a link, from a new file when a new path is given; true when it loaded.</summary>
    public static bool ReloadServer(Document document, string savedPath, ref NavisworksServer server, string newSavedPath, string newAbsolutePath)
    {
      // server is reassigned even when the lookup fails, so the caller receives null when no link
      // matches.
      server = Find(document, savedPath);
      if (server == null)
        return false;
      if (newAbsolutePath != null)
      {
        // Kept in a local because DataType looks the type up anew on every read, and the edits
        // below must all land on one object.
        ExternalDataType dataType = server.DataType;
        dataType.DataSource = newAbsolutePath;
        // From here on Find matches this link by newSavedPath, not by the old savedPath.
        dataType.SetProperty(LinkProperties.Path.ToString(), newSavedPath);
        ExternalDataTypeManager.UpdateExternalDataTypeForLink(document, server.LinkTypeId, dataType);
      }
      ExternalDataTypeManager.ReloadLink(document, server.LinkTypeId, false);
      // Reports the loaded state after the reload, not whether the reload call itself succeeded.
      return IsLinkLoaded(document, server.LinkTypeId);
    }

    public static bool UnloadServer(Document document, string savedPath)
    {
      NavisworksServer server = Find(document, savedPath);
      if (server == null)
        return false;
      // True means a link matched and UnloadLink was called, not that the link ended up unloaded.
      ExternalDataTypeManager.UnloadLink(document, server.LinkTypeId);
      return true;
    }

    /// <summary>Links a new model and places its first instance; true when it loaded.</summary>
    public static bool CreateServer(Document document, NavisworksLinkStatus link, ref NavisworksServer server)
    {
      // Starts from the properties the server reports for the file, then overwrites Path and
      // PathType with the dialog's choice, for example a relative saved path with PathType
      // "Relative".
      IDictionary<string, string> properties = GetBIM360ExternalDataTypeServer().GetLinkProperties(document, link.AbsolutePath);
      properties[LinkProperties.Path.ToString()] = link.SavedPath;
      properties[LinkProperties.PathType.ToString()] = link.SavedPathType.ToString();
      // The data type takes the row's TypeId, so the row and the link share one id, which is what
      // ApplyDialogChanges matches on.
      var dataType = new ExternalDataType(link.TypeId, Id, properties) { DataSource = link.AbsolutePath };
      dataType.SetInitialTransform(link.Positioning == NavisworksLinkPositionType.SharedCoordinates ? GetProjectPositionTransform(document) : Transform.Identity);
      ElementId instanceId = ExternalDataTypeManager.AddLink(document, dataType);
      // AddLink returns the placed instance; that instance's type is the new link type the server
      // wraps.
      server = new NavisworksServer(document, document.GetElement(instanceId).GetTypeId());
      return IsLinkLoaded(document, server.LinkTypeId);
    }

    /// <summary>Removes the links the dialog dropped and stores the paths and path types of the rest.</summary>
    public static void ApplyDialogChanges(Document document, List<NavisworksLinkStatus> links)
    {
      // Only links already in the document are visited; a dialog row with no matching link is
      // ignored here.
      foreach (NavisworksServer server in NavisworksServerManagement.GetListOfServers(document))
      {
        ExternalDataType dataType = server.DataType;
        // Matching by data-type id rather than by path lets a row whose path was edited still find
        // its link.
        NavisworksLinkStatus link = links.FirstOrDefault(l => l.TypeId == dataType.Id);
        if (link == null)
        {
          ExternalDataTypeManager.RemoveLinkType(document, server.LinkTypeId);
          continue;
        }
        // PathType is stored as the enum name, "Absolute" or "Relative", which UpdateLinkStatus
        // reads back.
        dataType.SetProperty(LinkProperties.Path.ToString(), link.SavedPath);
        dataType.SetProperty(LinkProperties.PathType.ToString(), link.SavedPathType.ToString());
        ExternalDataTypeManager.UpdateExternalDataTypeForLink(document, server.LinkTypeId, dataType);
      }
    }
  }
}
