using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcShapeAspect : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// The specified shape aspect is represented by this shape representation.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcShapeModel> ShapeRepresentations;
        /// <summary>
        /// Attribute 
        /// An identifier of the shape aspect, often used to distinguish from each other different instances of shape aspect based off the same IfcProductDefinition.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Name;
        /// <summary>
        /// Attribute 
        /// The specification of the intent, nature or utility associated with the creation of the shape aspect.
        /// </summary>
        [ImmediateAttribute]
        public IfcText Description;
        /// <summary>
        /// Attribute 
        /// Indicates whether the IfcShapeAspect related to product or to connection from one product to another deduced from a straight line between their centroids.
        /// </summary>
        [ImmediateAttribute]
        public LOGICAL ProductDefinitional;
        /// <summary>
        /// Attribute 
        /// Associates the Product Definition Shape to the shape aspect when IfcShapeAspect.ProductDefinitional is TRUE.
        /// </summary>
        [ImmediateAttribute]
        public IfcProductDefinitionShape PartOfProductDefinitionShape;
        
        public IfcShapeAspect()
        {
            
        }    
        /// <summary>
        /// The list comes first in this record, ahead of the label and text values.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            ShapeRepresentations.WriteToP21(p21File);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            // ProductDefinitional is a LOGICAL written by its own writer. A null field is written
            // as "$".
            if (ProductDefinitional == null)
                p21File.Write("$");
            else if (ProductDefinitional.IsDerived) p21File.Write("*");
            else ProductDefinitional.WriteToP21(p21File);
            p21File.Write(",");
            // This reference is written whatever ProductDefinitional says. The pairing rule in the
            // field's description is not checked here.
            if (PartOfProductDefinitionShape == null)
                p21File.Write("$");
            else if (PartOfProductDefinitionShape.IsDerived) p21File.Write("*");
            else p21File.Write("#" + PartOfProductDefinitionShape.EIN);
            p21File.Write(")");
        }
    }
}
