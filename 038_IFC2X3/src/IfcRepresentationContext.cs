/*
 * Holds a context's identifier and type labels and writes them as a two-position Part 21 record.
 * Subclasses override WriteToP21 and write these two positions themselves before their own
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcRepresentationContext : P21Instance
    {
        [Immediate]public IfcLabel ContextIdentifier; //0
        [Immediate]public IfcLabel ContextType; //1
        /// <summary>
        /// An Inverse list that is never written, so it takes no position.
        /// </summary>
        [Inverse]public List<IfcRepresentation> RepresentationsInContext;
 // INV 

        public IfcRepresentationContext () {}

        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            if (ContextIdentifier == null) 
                p21File.Write ("$"); 
            else if (ContextIdentifier.IsDerived)
                p21File.Write ("*");
            else 
                 ContextIdentifier.WriteToP21 (p21File); 

            p21File.Write (",");
            if (ContextType == null) 
                p21File.Write ("$"); 
            else if (ContextType.IsDerived)
                p21File.Write ("*");
            else 
                 ContextType.WriteToP21 (p21File); 

            // Example: identifier null and type derived give IFCREPRESENTATIONCONTEXT($,*).
            p21File.Write (")");
        }

    } // end IfcRepresentationContext



} // end namespace IFC2X3
