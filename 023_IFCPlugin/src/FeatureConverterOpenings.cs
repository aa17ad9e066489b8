using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using IFC2X3;

namespace IFCPlugin
{
  partial class FeatureConverter
  {
    /// <summary>
    /// One opening per contour of the recipe: the contour extruded by the recipe depth along its
    /// local Z, placed by matFeatPlacement (relative to the part; AddToIFCRelVoid links it).
    /// </summary>
    public static IEnumerable<IfcOpeningElement> CreateOpening(FeatureObject feature, Matrix3d matFeatPlacement, IBodyRecipe recipe, string name)
    {
      var openings = new List<IfcOpeningElement>();
      foreach (Polyline3d contour in recipe.Contours)
      {
        // A round hole is a circle profile at the hole position; any other contour an arbitrary one.
        IfcProfileDef profile = contour.IsCircle
          ? new IfcCircleProfileDef
          {
            ProfileType = IfcProfileTypeEnum.AREA,
            Position = new IfcAxis2Placement2D { Location = contour.VertexInformation[0].Center.ToIfcCartesianPoint2D() },
            Radius = contour.VertexInformation[0].Radius
          }
          : new IfcArbitraryClosedProfileDef
          {
            ProfileType = IfcProfileTypeEnum.AREA,
            OuterCurve = contour.GetIfcCurve()
          };
        var solid = new IfcExtrudedAreaSolid
        {
          SweptArea = profile,
          Position = new IfcAxis2Placement3D(new IfcCartesianPoint(0, 0, 0)),
          ExtrudedDirection = new IfcDirection(0, 0, 1),
          Depth = recipe.Depth
        };
        var shape = new IfcShapeRepresentation
        {
          ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext,
          RepresentationIdentifier = "Body",
          RepresentationType = "SweptSolid",
          Items = new List<IfcRepresentationItem> { solid }
        };
        var opening = new IfcRootElementFactory<IfcOpeningElement>().MakeElement(name, null, ContextIFC.Instance.GetIfcGloballyUniqueId(openings.Count == 0 ? feature : null));
        opening.ObjectPlacement = matFeatPlacement.ToIfcObjectPlacement();
        opening.Representation = new IfcProductDefinitionShape { Representations = new List<IfcRepresentation> { shape } };
        openings.Add(opening);
      }
      return openings;
    }

    /// <summary>
    /// Places each opening relative to the element, names it after its kind ("Hole", "Contour
    /// Cut") and voids the element with it.
    /// </summary>
    public static void AddToIFCRelVoid(IfcElement ifcElement, IEnumerable<Tuple<IfcFeatureElementSubtraction, string>> openings)
    {
      foreach (var opening in openings)
      {
        IfcFeatureElementSubtraction openingElem = opening.Item1;
        (openingElem.ObjectPlacement as IfcLocalPlacement).PlacementRelTo = ifcElement.ObjectPlacement;
        openingElem.ObjectType = opening.Item2;
        EbInstanceModel.EarlyBindingInstanceModel.Add(openingElem);

        var relVoids = new IfcRelVoidsElement
        {
          GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(),
          OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
          RelatingBuildingElement = ifcElement,
          RelatedOpeningElement = openingElem
        };
        EbInstanceModel.EarlyBindingInstanceModel.Add(relVoids);
      }
    }
  }
}
