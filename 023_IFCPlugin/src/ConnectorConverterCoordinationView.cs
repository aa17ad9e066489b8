/*
 * Converts an Advance Steel connector into an IfcMechanicalFastener whose body is a set of Breps
 * from its detailed modeler bodies, placed at identity. Convert registers the fastener in
 * ContextIFC and in the early-binding model. It then links each consecutive pair of connected
 * elements that already have IFC products through a connects-with-realizing-elements relation,
 * realized by this fastener. Connected parts therefore have to be converted before the connector
 * for those relations to appear.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Geometry;
using IFC2X3;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;
using EbInstanceModel;

namespace IFCPlugin
{
    /// <summary>
    /// Converter of the "AdvanceSteel Connectors" to IFC geometry
    /// Used inside AS files
    /// </summary>
    internal class ConnectorConverterCoordinationView : ObjectConverter
    {
        public ConnectorConverterCoordinationView(Connector obj)
          : base(obj)
        {
        }

        public override FilerObject.eObjectType GetElementType()
        {
            return FilerObject.eObjectType.kConnectorEntity;
        }

        protected override IfcProduct CreateIfcProduct()
        {
            IfcMechanicalFastener ifcFastProduct = new IfcMechanicalFastener(); // Generic element for now

            ifcFastProduct.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            ifcFastProduct.Name = "";
            ifcFastProduct.Description = null;

            return ifcFastProduct;
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {

        }

        public override IfcProduct Convert()
        {
            Connector conAS = ASObject as Connector;

            IfcProduct ifcProduct = CreateIfcProduct();

            // Assign values related to the "Root" class 
            ifcProduct.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(conAS);
            ifcProduct.ObjectType = conAS.Role;
            if (conAS != null)
            {
                // With an identity placement, the Brep coordinates from the modeler bodies are
                // left as they are.
                ifcProduct.ObjectPlacement = Matrix3d.kIdentity.ToIfcObjectPlacement();
                ifcProduct.Representation = BuildRepresentation(conAS);

                // Adding all representations to :: ContextIFC.RepresentationToStyleMap
                foreach (IfcRepresentation ifcRepr in ifcProduct.Representation.Representations)
                {
                    ContextIFC.AddRepresentationToLayerMap(conAS.Layer, ifcRepr);
                }

                (ifcProduct as IfcElement).Tag = null;

                ((IfcMechanicalFastener)ifcProduct).NominalDiameter = conAS.Diameter;
                ((IfcMechanicalFastener)ifcProduct).NominalLength = conAS.Length;

                // The fastener is stored under the connector's long id, the same kind of key beams
                // use.
                ContextIFC.Instance.m_MapObjAStoIFC.Add(conAS.ToLongID(), ifcProduct);
            }

            EarlyBindingInstanceModel.Add(ifcProduct);

            IEnumerable<ObjectId> connectedElements;
            // The connected element ids are taken in the order they are returned.
            conAS.GetConnectedElements(out connectedElements, 1);
            List<ObjectId> conElemList = connectedElements.ToList();
            int nCount = conElemList.Count();
            // Elements are chained in pairs: for [A, B, C] the relations are A to B and B to C,
            // each realized by this fastener. A pair is skipped when either side has no IFC
            // product, and fewer than two elements give no relation at all.
            if (nCount > 1)
            {
                for (int k = 1; k < nCount; k++)
                {
                    IfcProduct relatingObject = ContextIFC.Instance.GetIFCProduct(conElemList[k - 1]);
                    IfcProduct relatedObject = ContextIFC.Instance.GetIFCProduct(conElemList[k]);
                    if (relatingObject != null && relatedObject != null)
                    {
                        RelConnectsWithRealizingElementsIFC.SetRelConnectsWithRealizingElements(null, null,
                            (IfcElement)relatingObject,
                            (IfcElement)relatedObject,
                            new List<IfcElement>() { ifcProduct as IfcElement });
                    }
                }
            }

            // AddProperties is empty here, so connectors get no property sets.
            AddProperties(ifcProduct);

            return ifcProduct;
        }

        /// <summary>
        /// Builds one Body representation of type Brep, with one item for each detailed modeler
        /// body of the given element.
        /// </summary>
        protected IfcProductRepresentation BuildRepresentation(AtomicElement atomicElem)
        {
            IfcProductDefinitionShape ifcProductDef = new IfcProductDefinitionShape();
            IfcShapeRepresentation ifcShapeRepresent = new IfcShapeRepresentation();

            ifcProductDef.Representations = new List<IfcRepresentation>() { ifcShapeRepresent as IfcRepresentation };

            (ifcShapeRepresent as IfcRepresentation).ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            (ifcShapeRepresent as IfcRepresentation).RepresentationIdentifier = "Body";
            (ifcShapeRepresent as IfcRepresentation).RepresentationType = "Brep";
            (ifcShapeRepresent as IfcRepresentation).Items = new List<IfcRepresentationItem>();

            ModelerBody[] ASBodies;
            atomicElem.GetModelerBodyList(BodyContext.eBodyContext.kDetailed, out ASBodies);

            foreach (ModelerBody ASBody in ASBodies)
            {
                (ifcShapeRepresent as IfcRepresentation).Items.Add(PropertiesUtils.ConvertModelerToIfcBrep(ASBody));
            }

            return ifcProductDef;
        }
    }
}
