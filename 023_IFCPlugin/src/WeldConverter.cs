/*
 * Converts a weld pattern into an IFC fastener, adds it to the P21 instance model, and ties
 * together the elements it joins. Convert calls CreateIfcProduct, attaches geometry from
 * BuildRepresentation, records the product in the shared context map, and adds it to the model. It
 * then links consecutive connected elements through the weld and finally calls AddProperties. The
 * coordination-view subclass adds nothing there, while the fabrication-view subclass attaches a
 * weld property set.
 */
using IFC2X3;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.CADAccess;
using EbInstanceModel;
using IFC2X3;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace IFCPlugin
{
  internal abstract class WeldConverter : ObjectConverter
  {
    public WeldConverter(FilerObject obj) : base(obj) { }

    /// <summary>
    /// Converts this instance to <see cref="IfcProduct"/> instance.
    /// </summary>
    /// <returns>Return the converted geometry.</returns>
    public override IfcProduct Convert()
    {
      WeldPattern convObj = ASObject as WeldPattern;

      IfcProduct ifcElem = CreateIfcProduct();
      ifcElem.ObjectType = new IfcLabel("Weld");

      if (convObj != null)
      {
        var cs = convObj.CS;

        // The placement is the identity because BuildRepresentation writes the weld points in
        // model coordinates, so any other placement would shift them a second time.
        ifcElem.ObjectPlacement = Matrix3d.kIdentity.ToIfcObjectPlacement();
        ifcElem.Representation = BuildRepresentation(convObj);
        (ifcElem as IfcElement).Tag = null;

        // Stores the product in the shared context map under the weld's long id.
        ContextIFC.Instance.m_MapObjAStoIFC.Add(convObj.ToLongID(), ifcElem);
      }

      // Add to P21 document
      EarlyBindingInstanceModel.Add(ifcElem);

      // Connect each pair of consecutive connected elements through the weld
      IEnumerable<ObjectId> connectedObjectIds;
      convObj.GetConnectedElements(out connectedObjectIds, 1);
      List<ObjectId> listConnectObjectId = connectedObjectIds.ToList();
      int cnt = listConnectObjectId.Count();
      // Fewer than two connected elements means no relation is created.
      if (cnt > 1)
      {
        // Each element is paired with the next one: for connected elements A, B and C this relates
        // A with B, then B with C, each realized by this weld.
        for (int i = 1; i < cnt; i++)
        {
          IfcProduct myElement1 = ContextIFC.Instance.GetIFCProduct(listConnectObjectId[i - 1]);
          IfcProduct myElement2 = ContextIFC.Instance.GetIFCProduct(listConnectObjectId[i]);
          // A pair is skipped when either element has no IFC product in the context.
          if (myElement1 != null && myElement2 != null)
            RelConnectsWithRealizingElementsIFC.SetRelConnectsWithRealizingElements(null, null, (IfcElement)myElement1, (IfcElement)myElement2, new List<IfcElement>() { ifcElem as IfcElement });
        }
      }

      // Set the property set
      AddProperties(ifcElem);

      return ifcElem;
    }

    protected override IfcProduct CreateIfcProduct()
    {
      // The weld is exported as an IfcFastener with an empty name label.
      IfcFastener ifcElem = new IfcFastener();

      WeldPattern convObj = ASObject as WeldPattern;

      ifcElem.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(convObj);
      ifcElem.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;

      ifcElem.Name = new IfcLabel("");
      ifcElem.Description = null; // Optional

      return ifcElem;
    }

    /// <summary>
    /// The weld as geometry in model coordinates: its points as one polyline (a weld line), or the
    /// single point of a weld point, in a "GeometricSet" body representation.
    /// </summary>
    protected IfcProductRepresentation BuildRepresentation(WeldPattern weld)
    {
      weld.GetWeldPoints(out Point3d[] points);
      var geomSet = new IfcGeometricSet { Elements = new List<IfcGeometricSetSelect>() };
      // More than one point becomes a polyline and exactly one becomes a point. With no points the
      // set is left empty, but the representation is still returned.
      if (points.Length > 1)
        geomSet.Elements.Add(new IfcGeometricSetSelect { AIfcCurve = new IfcPolyline { Points = points.ToIfcCartesianPoints() } });
      else if (points.Length == 1)
        geomSet.Elements.Add(new IfcGeometricSetSelect { AIfcPoint = points[0].ToIfcCartesianPoint() });

      var shape = new IfcShapeRepresentation
      {
        ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext,
        RepresentationIdentifier = "Body",
        RepresentationType = "GeometricSet",
        Items = new List<IfcRepresentationItem> { geomSet }
      };
      return new IfcProductDefinitionShape { Representations = new List<IfcRepresentation> { shape } };
    }

    /// <summary>
    /// Identifies this converter as handling weld patterns.
    /// </summary>
    public override FilerObject.eObjectType GetElementType()
    {
      return FilerObject.eObjectType.kWeldPattern;
    }
  }

  internal class WeldConverterCoordinationView : WeldConverter
  {
    public WeldConverterCoordinationView(FilerObject obj) : base(obj) { }

    protected override void AddProperties(IfcProduct ifcElem)
    {
      // Nothing for coordination view
    }
  }

  internal class WeldConverterFabricationView : WeldConverter
  {
    public WeldConverterFabricationView(FilerObject obj) : base(obj) { }

    protected override void AddProperties(IfcProduct ifcElem)
    {
      WeldPattern convObj = ASObject as WeldPattern;

      IfcUnit exportUnits = new IfcUnit();
      // Relates the fabrication weld property set, built from the weld and a freshly created unit,
      // to this single product.
      RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new List<IfcObject>() { ifcElem }, AISC_EM11_Psets.Weld(convObj, exportUnits));
    }
  }
}
