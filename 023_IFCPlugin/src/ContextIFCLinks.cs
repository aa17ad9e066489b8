using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADAccess;
using IFC2X3;

namespace IFCPlugin
{
  internal partial class ContextIFC
  {
    /// <summary>
    /// A GUID for an entity that has no model object of its own (relations, property sets, the
    /// project and site).
    /// </summary>
    public IfcGloballyUniqueId GetIfcGloballyUniqueId()
    {
      return GetIfcGloballyUniqueId(null);
    }

    /// <summary>
    /// Builds the 3D model context and, under it, the sub-context that every representation and the
    /// project refer to.
    /// </summary>
    public void CreateGeometricRepresentationSubContext(string identifier, string type)
    {
      CreateGeometricRepresentationContext(null, type);
      IfcGeometricRepresentationContext = new IfcGeometricRepresentationSubContext
      {
        ContextIdentifier = identifier,
        ContextType = type,
        CoordinateSpaceDimension = IfcGeometricRepresentationContext.CoordinateSpaceDimension,
        Precision = IfcGeometricRepresentationContext.Precision,
        WorldCoordinateSystem = IfcGeometricRepresentationContext.WorldCoordinateSystem,
        ParentContext = IfcGeometricRepresentationContext,
        TargetView = IfcGeometricProjectionEnum.MODEL_VIEW
      };
    }

    /// <summary>
    /// Puts the products into the spatial element (storey or site) with one containment relation.
    /// </summary>
    public void LinkObjectToIfcSpatialStructElem(List<IfcProduct> products, IfcSpatialStructureElement spatialElem)
    {
      var rel = new IfcRelContainedInSpatialStructure
      {
        GlobalId = GetIfcGloballyUniqueId(),
        OwnerHistory = IfcOwnerHistory,
        RelatedElements = new List<IfcProduct>(products),
        RelatingStructure = spatialElem
      };
      EbInstanceModel.EarlyBindingInstanceModel.Add(rel);
    }

    /// <summary>
    /// Writes one material association per material select collected by AddToMaterialDict, with
    /// every element that uses it.
    /// </summary>
    public void LinkMaterialSelect()
    {
      foreach (var item in _MapMaterialSelectToElement)
      {
        var rel = new IfcRelAssociatesMaterial
        {
          GlobalId = GetIfcGloballyUniqueId(),
          OwnerHistory = IfcOwnerHistory,
          RelatedObjects = new List<IfcRoot>(item.Value),
          RelatingMaterial = item.Key
        };
        EbInstanceModel.EarlyBindingInstanceModel.Add(rel);
      }
    }
  }
}
