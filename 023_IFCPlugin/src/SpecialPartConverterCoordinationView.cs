/*
 * Converts special parts to IfcBuildingElementProxy elements with Brep geometry and replaces the
 * whole base Convert flow. Convert creates the proxy, sets its global id and uses Role as
 * ObjectType. It then sets an identity placement with one Brep per model body and records the part
 * in the object-to-IFC map and the material dictionary. Last, it adds the product to the instance
 * model before calling AddProperties, which does nothing here.
 */
using System.Collections.Generic;
using IFC2X3;
namespace IFCPlugin
{
    class SpecialPartConverterCoordinationView : ObjectConverter
    {
        public SpecialPartConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.SpecialPart obj) : base(obj) { }

        public override IFC2X3.IfcProduct Convert()
        {
            var specialPart = ASObject as Autodesk.AdvanceSteel.Modelling.SpecialPart;
            IFC2X3.IfcProduct ifcElem = CreateIfcProduct();
            ifcElem.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(specialPart);
            ifcElem.ObjectType = specialPart.Role;

            if (specialPart != null)
            {
                // With an identity placement, Brep coordinates from the model bodies are used as
                // they are.
                ifcElem.ObjectPlacement = Autodesk.AdvanceSteel.Geometry.Matrix3d.kIdentity.ToIfcObjectPlacement();
                ifcElem.Representation = BuildRepresentation(specialPart);
                (ifcElem as IfcElement).Tag = null;
                // The map is keyed by the part's long id.
                ContextIFC.Instance.m_MapObjAStoIFC.Add(specialPart.ToLongID(), ifcElem);
                ContextIFC.Instance.AddToMaterialDict(specialPart, ifcElem);
            }
            EbInstanceModel.EarlyBindingInstanceModel.Add(ifcElem);
            AddProperties(ifcElem);
            return ifcElem;
        }

        #region private
        /// <summary>
        /// Wraps one "Body" Brep shape representation holding one item per model body; a part with
        /// no bodies yields an empty item list.
        /// </summary>
        private IfcProductRepresentation BuildRepresentation(Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement atomicElem)
        {
            IfcProductDefinitionShape prodDef = new IfcProductDefinitionShape();
            IfcShapeRepresentation shapeRep = new IfcShapeRepresentation();
            prodDef.Representations = new List<IfcRepresentation> { shapeRep };
            shapeRep.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            shapeRep.RepresentationIdentifier = "Body";
            shapeRep.RepresentationType = "Brep";
            shapeRep.Items = new List<IfcRepresentationItem>();

            Autodesk.AdvanceSteel.Modeler.ModelerBody[] bodies;
            atomicElem.GetModelerBodyList(Autodesk.AdvanceSteel.Modeler.BodyContext.eBodyContext.kModel, out bodies);
            foreach (var body in bodies)
            {
                shapeRep.Items.Add(PropertiesUtils.ConvertModelerToIfcBrep(body));
            }

            return prodDef;
        }
        #endregion
        #region override
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType GetElementType()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kSpecialPart;
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
        }
        protected override IfcProduct CreateIfcProduct()
        {
            // Only the owner history and names are set here; Convert fills in GlobalId and
            // ObjectType afterwards.
            return new IfcBuildingElementProxy
            { OwnerHistory = ContextIFC.Instance.IfcOwnerHistory, Name = "", Description = null };
        }
        #endregion
    }
}
