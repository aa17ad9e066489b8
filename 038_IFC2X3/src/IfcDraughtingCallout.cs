/*
 * Holds a draughting callout's content elements and two inverse relationship lists. Only Contents
 * is written, as the single Part 21 attribute: "IFCDRAUGHTINGCALLOUT(", then the list's own text,
 * then ")". Neither inverse list appears in the output.
 */
using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    public class IfcDraughtingCallout : IfcGeometricRepresentationItem
    {
    
        [ImmediateAttribute] 
        public List<IfcDraughtingCalloutElement> Contents;    /*1*/ 
        [InverseAttribute] 
        public List<IfcDraughtingCalloutRelationship> IsRelatedFromCallout;    /*0..*/ 
        [InverseAttribute] 
        public List<IfcDraughtingCalloutRelationship> IsRelatedToCallout;    /*0..*/ 

    
        public IfcDraughtingCallout() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            Contents.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
