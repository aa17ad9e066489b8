using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.CoordinationModelUI.LinksManagement
{
  /// <summary>One row of the link manager's grid: a link, its displayed properties and its placed instances.</summary>
  public class ExternalDataUI
  {
    public ElementId HandleTypeId { get; set; }
    public ExternalDataType EDT { get; set; }
    public IDictionary<string, string> Properties { get; set; }
    public IList<ElementId> InstanceIds { get; set; }
    public bool AllowPathTypeChange { get; set; }
  }
}
