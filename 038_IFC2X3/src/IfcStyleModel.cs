/*
 * Represents a style model directly under IfcRepresentation and writes it as a STEP Part 21 entity
 * body named IFCSTYLEMODEL. It adds no attributes and does not derive from IfcShapeModel, so it
 * writes exactly the four IfcRepresentation attributes in their order.
 */
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcStyleModel : IfcRepresentation
    {
        
        public IfcStyleModel()
        {
            
        }    
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // ContextOfItems is a reference: EIN 9 is written as #9, null as $ and a derived
            // context as *.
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
            Items.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
