/*
 * Abstract converter that turns a plate-like object into an IFC element whose body is its outer
 * contour extruded by its thickness. Convert creates the product, builds the geometry and
 * openings, then registers the element for layers, structure linking and materials, adds
 * properties and adds it to the model. Subclasses supply the product through CreateIfcProduct and
 * may override BuildRepresentation.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using IFC2X3;

namespace IFCPlugin
{
  abstract class PlateBaseConverter : ObjectConverter
  {
    public PlateBaseConverter(PlateBase obj) : base(obj)
    {
    }
    #region Calculation for PCS
    /// <summary>
    /// Shifts the plate CS along local Z by (Portioning - 1) * Thickness, negated when
    /// TopIsZPositive is false. Example: Portioning 0.5 and thickness 10 with top positive gives
    /// -5; Portioning 1 gives no shift.
    /// </summary>
    protected Matrix3d getPlateCSWithJustification()
    {
      PlateBase plate = ASObject as PlateBase;

      Matrix3d pcs = plate.CS;

      Matrix3d matJust = new Matrix3d();
      Vector3d dVector = plate.PlateNormal;
      int i = plate.TopIsZPositive ? 1 : -1;
      dVector = new Vector3d(0, 0, 1 * (plate.Portioning - 1) * plate.Thickness * i);
      matJust.SetTranslation(dVector);

      return pcs * matJust;
    }
    #endregion

    #region Convert
    public override IfcProduct Convert()
    {
      PlateBase obj = ASObject as PlateBase;

      IfcProduct ifcElem = CreateIfcProduct();
      ifcElem.ObjectType = obj.Role; 
      BuildRepresentation(ifcElem as IfcElement);

      foreach (var repr in ifcElem.Representation.Representations)
      {
        ContextIFC.AddRepresentationToLayerMap(obj.Layer, repr);
      }

      // Registration is what lets LinkStructure place this element later; converting the same
      // object twice throws here.
      ContextIFC.Instance.m_MapObjAStoIFC.Add(obj.ToLongID(), ifcElem);
      ContextIFC.Instance.AddToMaterialDict(obj, ifcElem);

      AddProperties(ifcElem);

      EbInstanceModel.EarlyBindingInstanceModel.Add(ifcElem);
      return ifcElem;
    }
    #endregion

    /// <summary>
    /// Every plate-based converter reports eContourPlate, so ExportObjects counts all of them under
    /// that type.
    /// </summary>
    public override FilerObject.eObjectType GetElementType()
    {
      return FilerObject.eObjectType.eContourPlate;
    }

    #region BuildRepresentation
    /// <summary>
    /// The placement uses the justified CS, while the contour is taken in the unjustified plate CS,
    /// so the profile sits in local coordinates. Extrusion goes along -Z when TopIsZPositive is
    /// false. The context comes from ContextIFC, so it must already exist.
    /// </summary>
    protected virtual void BuildRepresentation(IfcElement ifcElem)
    {
      PlateBase plate = ASObject as PlateBase;
      bool bIsResersedAndOrMirror = (!plate.TopIsZPositive);

      Matrix3d pcs = getPlateCSWithJustification(); // was used in one case: Plate shifted in thickness direction
      ifcElem.ObjectPlacement = pcs.ToIfcObjectPlacement();

      ifcElem.Tag = null;
      IfcCurve ifcPolyline = plate.GetOuterContour(plate.CS).GetIfcCurve();

      Vector3d plateNormal = plate.PlateNormal;

      IfcArbitraryClosedProfileDef ifcArbProDef = new IfcArbitraryClosedProfileDef()
      {
        ProfileType = IfcProfileTypeEnum.AREA,
        ProfileName = "-",
        OuterCurve = ifcPolyline
      };

      IfcExtrudedAreaSolid ifcExtrArSol = new IfcExtrudedAreaSolid()
      {
        SweptArea = ifcArbProDef,
        Position = new IfcAxis2Placement3D(new IfcCartesianPoint(0, 0, 0), new IfcDirection(0, 0, 1), new IfcDirection(1, 0, 0)),
        ExtrudedDirection = new IfcDirection(0f, 0f, bIsResersedAndOrMirror ? -1 : 1),
        Depth = plate.Thickness
      };

      IfcShapeRepresentation shapeRepresentation = new IfcShapeRepresentation()
      {
        Items = new List<IfcRepresentationItem>() { ifcExtrArSol },
        ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext,
        RepresentationIdentifier = "Body",
        RepresentationType = "SweptSolid"
      };

      IfcProductDefinitionShape ifcPrDefShape = new IfcProductDefinitionShape()
      {
        Representations = new List<IfcRepresentation>() { shapeRepresentation },
        Description = null,
        Name = null
      };

      ifcElem.Representation = ifcPrDefShape;

      var objFeatures = plate.GetFeatures(false);
      // Features are mapped with the inverse of the justified CS, putting the openings in the same
      // frame as the placement.
      FeatureConverter.AddToIFCRelVoid(ifcElem, FeatureConverter.BuildIfcFeatures(objFeatures, pcs.GetInverse(), bIsResersedAndOrMirror, shapeRepresentation, ifcExtrArSol));
    }
    #endregion
  }
}
