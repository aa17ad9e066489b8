/*
 * Represents a shape model based on IfcRepresentation and writes it as a STEP Part 21 entity body.
 * The body has the same four attributes in the same order: context reference, identifier, type and
 * item list. The OfShapeAspect list, marked as inverse, is not written, so the output differs from
 * the base only in the type name.
 */
using System.Collections.Generic;
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcShapeModel : IfcRepresentation
    {
        /// <summary>
        /// Inverse Attribute 
        /// The shape aspects for the shape representation.
        /// </summary>
        [InverseAttribute]
        public List<IfcShapeAspect> OfShapeAspect;
        
        public IfcShapeModel()
        {
            
        }    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (ContextOfItems == null)
                p21File.Write("$");
            else if (ContextOfItems.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ContextOfItems.EIN);
            p21File.Write(",");
            if (RepresentationIdentifier == null)
                p21File.Write("$");
            else if (RepresentationIdentifier.IsDerived) p21File.Write("*");
            else RepresentationIdentifier.WriteToP21(p21File);
            p21File.Write(",");
            if (RepresentationType == null)
                p21File.Write("$");
            else if (RepresentationType.IsDerived) p21File.Write("*");
            else RepresentationType.WriteToP21(p21File);
            p21File.Write(",");
            // Items is passed to the list writer with no null test, unlike the three attributes
            // before it.
            Items.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
