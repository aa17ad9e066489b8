/*
 * Exports folded plates for the coordination view as Brep geometry in place of the base plate
 * representation. BuildRepresentation sets an identity placement, so each body fetched in the
 * model context is converted by PropertiesUtils.ConvertModelerToIfcBrep and used with no further
 * transform, giving one Brep item per body inside a single "Body" representation. The element
 * itself comes from IfcRootElementFactory with the plate's Role, "-" and a global id derived from
 * the object. GetElementType reports kPlateFolded.
 */
using Autodesk.AdvanceSteel.CADAccess;
using IFC2X3;
namespace IFCPlugin
{
    class FoldedPlateConverterCoordinationView : PlateConverter
    {
        #region public
        public FoldedPlateConverterCoordinationView(Autodesk.AdvanceSteel.Modelling.FoldedPlate obj) : base(obj) { }

        #endregion
        #region protected
        protected override void BuildRepresentation(IfcElement ifcElem)
        {
            Autodesk.AdvanceSteel.Modelling.FoldedPlate plate = ASObject as Autodesk.AdvanceSteel.Modelling.FoldedPlate;
            ifcElem.ObjectPlacement = Autodesk.AdvanceSteel.Geometry.Matrix3d.kIdentity.ToIfcObjectPlacement();
            ifcElem.Tag = null;
            IfcShapeRepresentation shape = new IfcShapeRepresentation
            {
                Items = new System.Collections.Generic.List<IfcRepresentationItem>(),
                ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext,
                RepresentationIdentifier = "Body",
                RepresentationType = "Brep"
            };
            Autodesk.AdvanceSteel.Modeler.ModelerBody[] bodies;
            plate.GetModelerBodyList(Autodesk.AdvanceSteel.Modeler.BodyContext.eBodyContext.kModel, out bodies);
            // With no bodies the Items list stays empty rather than null.
            foreach (var body in bodies)
            {
                shape.Items.Add(PropertiesUtils.ConvertModelerToIfcBrep(body));
            }
            IfcProductDefinitionShape shapeRepr = new IfcProductDefinitionShape
            {
                Representations = new System.Collections.Generic.List<IfcRepresentation> { shape },
                Description = null,
                Name = null
            };
            // The new shape replaces any representation the element held.
            ifcElem.Representation = shapeRepr;
        }

        protected override IfcProduct CreateIfcProduct()
        {
            var obj = ASObject as Autodesk.AdvanceSteel.Modelling.Plate;
            IfcRootElementFactory<IfcPlate> factory = new IfcRootElementFactory<IfcPlate>();
            return factory.MakeElement(obj.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(obj));
        }
        #endregion
        #region override

        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType GetElementType()
        {
            return FilerObject.eObjectType.kPlateFolded;
        }
        #endregion
    }
}
