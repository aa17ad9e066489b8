/*
 * Serializes a project as nine positional slots. First come the five object-level slots, then
 * LongName and Phase inline, then the representation-context list, and last the unit assignment by
 * "#EIN" reference. A null field writes "$" and a field flagged IsDerived writes "*". The list
 * slot skips the derived check.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifcproject.htm

namespace IFC2X3
{
    public class IfcProject:IfcObject
    {
        public IfcProject()
        {
        }
 
        public override void WriteToP21(StreamWriter p21File)
        {
             p21File.Write(this.GetType().Name.ToUpper());
             p21File.Write("(");
            if (this.GlobalId==null)p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OwnerHistory==null)p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name==null)p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description==null)p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectType==null)p21File.Write("$"); else if (this.ObjectType.IsDerived) p21File.Write("*"); else this.ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.LongName==null)p21File.Write("$"); else if (this.LongName.IsDerived) p21File.Write("*"); else this.LongName.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Phase==null)p21File.Write("$"); else if (this.Phase.IsDerived) p21File.Write("*"); else this.Phase.WriteToP21(p21File);
            p21File.Write(",");
            // A null list writes "$". Any non-null list, including an empty one, is passed to its
            // own WriteToP21.
            if (this.RepresentationContexts != null) this.RepresentationContexts.WriteToP21(p21File); else p21File.Write("$");
            p21File.Write(",");
            // UnitsInContext is written as a reference, so its EIN must already be set. With only
            // that set (say EIN 12), the tail of the output reads ",$,#12)".
            if (this.UnitsInContext==null)p21File.Write("$"); else if (this.UnitsInContext.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.UnitsInContext.EIN);
             p21File.Write(")");
        }
 		
 	
        /// <summary>
        /// These four fields fill slots six to nine, in declaration order.
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel LongName; // OPTIONAL
        [ImmediateAttribute]
        public IfcLabel Phase; // OPTIONAL
        [ImmediateAttribute]
        public List<IfcRepresentationContext> RepresentationContexts; // OPTIONAL
        [ImmediateAttribute]
        public IfcUnitAssignment UnitsInContext; // OPTIONAL
    }
    
} // end namespace
