using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using BendingDetails.Properties;
using BendingDetails.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BendingDetails
{
  /// <summary>
  /// Augments the rebar bending detail with special geometry that should be displayed only where the rebar bending detail is tagged.
  /// </summary>
  class BendingDetailGeometryAugmentationServer : IGeometryAugmentationServer, IExternalServer
  {
    // The external tag for the body of the bending detail
    public static readonly ExternalGeometryId BodyExternalTag = new ExternalGeometryId("0");

    // The external tag for the segment labels of the bending detail
    // Minimum allowed value for the external tags is 1
    public static readonly int SegmentLabelsExternalTagMin = 1;
    /// <summary>
    /// Segment label tags start at 1 and this bound is 1001, because the body already uses tag "0".
    /// </summary>
    public static readonly int SegmentLabelsExternalTagMax = SegmentLabelsExternalTagMin + 1000;

    // The external tag for the angular dimensions of the bending detail
    public static readonly int AngularDimsExternalTagMin = SegmentLabelsExternalTagMax;
    /// <summary>
    /// Angular tags start where segment labels stop, so this bound is 2001.
    /// </summary>
    public static readonly int AngularDimsExternalTagMax = AngularDimsExternalTagMin + 1000;

    // The external tag for the diameter dimensions of the bending detail
    public static readonly int DiameterDimsExternalTagMin = AngularDimsExternalTagMax;
    /// <summary>
    /// Diameter tags start where angular tags stop, so this bound is 3001.
    /// </summary>
    public static readonly int DiameterDimsExternalTagMax = DiameterDimsExternalTagMin + 1000;

    private static readonly string VendorId = "JALRANIX";

    public Guid GetServerId()
    {
      return GetLocalServerId();
    }
    ExternalServiceId IExternalServer.GetServiceId()
    {
      return ExternalServices.BuiltInExternalServices.GeometryAugmentationService;
    }
    public string GetName()
    {
      return Resources.string_Bending_Detail_name;
    }
    public string GetVendorId()
    {
      return VendorId;
    }
    public string GetDescription()
    {
      return Resources.string_external_server_bend_description;
    }

    /// <summary>
    /// This id must stay fixed, because the geometry augmentation service uses it to tell this
    /// server apart from others.
    /// </summary>
    private static Guid GetLocalServerId()
    {
      return new Guid("52391E2B-B85F-4D2F-94E0-7CACA94CB6AD");
    }

    /// <summary>
    /// Returns an empty collection, not null, when there is no document or the target is not a tag.
    /// </summary>
    ExternallyTaggedNonBReps IGeometryAugmentationServer.AugmentGeometry(Document document,
      ElementId viewId, ElementId target)
    {
      ExternallyTaggedNonBReps retTaggedGeoms = new ExternallyTaggedNonBReps();
      if (document == null)
      {
        return retTaggedGeoms;
      }

      IndependentTag tag = document.GetElement(target) as IndependentTag;
      if (tag == null)
      {
        return retTaggedGeoms;
      }

      // The geometry is computed from the tag, so it appears only where a bending detail is
      // tagged.
      return tag.ComputeBendingDetailGeometry();
    }

    /// <summary>
    /// Spec types used by the tagged bars' shapes are reported so that changes to them refresh the
    /// augmented geometry.
    /// </summary>
    IList<ForgeTypeId> IGeometryAugmentationServer.GetExtraSpecTypeDependencies(Document document, ElementId target)
    {
      if (document == null)
      {
        return Array.Empty<ForgeTypeId>();
      }

      IndependentTag tag = document.GetElement(target) as IndependentTag;
      if (tag == null)
      {
        return Array.Empty<ForgeTypeId>();
      }

      return document.getSpecTypeIdsFromRebarShapes(tag.createReinforcementSubElements());
    }

    /// <summary>
    /// The four dimension types of the bending detail type are reported so that editing any of them
    /// refreshes the drawing.
    /// </summary>
    IList<ElementId> IGeometryAugmentationServer.GetExtraAppearanceDependencies(Document document, ElementId target)
    {
      if (document == null)
      {
        return Array.Empty<ElementId>();
      }

      Element element = document.GetElement(target);
      if (element == null)
      {
        return Array.Empty<ElementId>();
      }

      // Only elements whose type is a rebar bending detail type have extra appearance
      // dependencies.
      RebarBendingDetailType rebarBendingDetailType = document.GetElement(element.GetTypeId()) as
        RebarBendingDetailType;
      if (rebarBendingDetailType == null)
      {
        return Array.Empty<ElementId>();
      }

      return new List<ElementId>()
      {
        rebarBendingDetailType.SegmentLengthDimensionTypeId,
        rebarBendingDetailType.AngularDimensionTypeId,
        rebarBendingDetailType.DiameterDimensionTypeId,
        rebarBendingDetailType.RadialDimensionTypeId
      };
    }

    bool IGeometryAugmentationServer.ValidateElement(Document document, ElementId target)
    {
      if (document == null)
      {
        return false;
      }
      
      // An invalid id is rejected before the document lookup.
      if (target == ElementId.InvalidElementId)
      {
        return false;
      }

      return document.GetElement(target) is IndependentTag;
    }

    /// <summary>
    /// The returned set is the numbered label and dimension tags plus the body tag "0". Each
    /// range runs from its minimum up to, not including, its maximum.
    /// </summary>
    IList<ExternalGeometryId> IGeometryAugmentationServer.GetAllUsableReferences(Document document,
      ElementId target)
    {
      return Enumerable.Range(SegmentLabelsExternalTagMin, SegmentLabelsExternalTagMax - SegmentLabelsExternalTagMin)
        .Union(Enumerable.Range(AngularDimsExternalTagMin, AngularDimsExternalTagMax - AngularDimsExternalTagMin))
        .Union(Enumerable.Range(DiameterDimsExternalTagMin, DiameterDimsExternalTagMax - DiameterDimsExternalTagMin))
        .Select(i => new ExternalGeometryId(i.ToString()))
        .Append(BodyExternalTag)
        .ToArray();
    }
  }
}
