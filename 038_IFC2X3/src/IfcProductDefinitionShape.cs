using EbInstanceModel;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcProductDefinitionShape
    //SUBTYPE OF(IfcProductRepresentation);
    //WHERE
    //  	Valid : (SIZEOF(QUERY(Temp <* SELF.Representations | NOT (('IFC2X3.IFCPRODUCTREPRESENTATION' IN TYPEOF(Temp))))) <= 1);
    //END_ENTITY;	
    public class IfcProductDefinitionShape : IfcProductRepresentation
    {
        /// <summary>
        /// Both inverse lists are left out of the record; they are rebuilt from the products and
        /// shape aspects that point at this shape.
        /// </summary>
        [InverseAttribute]
        public List<IfcProduct> ShapeOfProduct;
        [InverseAttribute]
        public List<IfcShapeAspect> HasShapeAspects;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcProductDefinitionShape() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            Representations.WriteToP21(p21File);
            p21File.Write(")");
        }

        /// <summary>
        /// Create a ProductDefinitionShape with an extruded area solid
        /// </summary>
        /// <param name="representationContext">Context of items</param>
        /// <param name="ifcProfileDef">Profile def that defines the cross section</param>
        /// <param name="placement3D">Position of the cross section</param>
        /// <param name="direction">Direction of the extrusion</param>
        /// <param name="depth">Depth of the extrusion</param>
        /// <returns>A new ProductDefinitionShape</returns>
        [System.Obsolete("Use Create function of ExtrudedGeometry in SEM definition")]
        public static IfcProductDefinitionShape CreateExtruded(IfcRepresentationContext representationContext,
                                                        IfcProfileDef ifcProfileDef,
                                                        IfcAxis2Placement3D placement3D,
                                                        IfcDirection direction,
                                                        double depth)
        {
            // The profile, placement and direction objects are attached by reference rather than
            // copied, so later changes to them show up in this solid.
            IfcExtrudedAreaSolid extrudedAreaSolid = new IfcExtrudedAreaSolid()
            {
                SweptArea = ifcProfileDef,
                Position = placement3D,
                ExtrudedDirection = direction,
                Depth = depth
            };
            // The "Body" and "SweptSolid" labels mark this as a swept-solid body representation
            // for readers of the file.
            IfcShapeRepresentation representation = new IfcShapeRepresentation()
            {
                ContextOfItems = representationContext,
                RepresentationIdentifier = "Body",
                RepresentationType = "SweptSolid",
                Items = new List<IfcRepresentationItem>()
            };
            representation.Items.Add(extrudedAreaSolid);
            // The new shape holds exactly one representation, with one extruded solid in it; Name
            // and Description stay null and are written as "$".
            IfcProductDefinitionShape productDefinitionShape = new IfcProductDefinitionShape();
            productDefinitionShape.Representations = new List<IfcRepresentation>();
            productDefinitionShape.Representations.Add(representation);
            return productDefinitionShape;
        }
    }
}
