/*
 * Builds server wrappers for every coordination-model link type in a document.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.CoordinationModelDB
{
  public static class NavisworksServerManagement
  {
    /// <summary>One server per coordination-model link in the document.</summary>
    public static List<NavisworksServer> GetListOfServers(Document document)
    {
      // Builds new objects on each call, one per data-type key. The list is empty when the
      // document has no such links.
      return ExternalDataTypeManager.GetExternalDataTypes(document, BIM360ExternalDataTypeServer.Id).Keys
        .Select(id => new NavisworksServer(document, id)).ToList();
    }
  }
}
