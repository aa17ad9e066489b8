/*
 * Serializes a type object as six slots: the four root slots, ApplicableOccurrence inline and then
 * the property-set list. Null fields write "$" and fields flagged IsDerived write "*". The list
 * slot is only checked for null. ObjectTypeOf is declared but is not part of the output.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifctypeobject.htm

namespace IFC2X3
{
    public class IfcTypeObject:IfcObjectDefinition
    {
        public IfcTypeObject()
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
            if (this.ApplicableOccurrence==null)p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // A non-null HasPropertySets list, even an empty one, is handed to its own WriteToP21.
            // Only null gives "$".
            if (this.HasPropertySets != null) this.HasPropertySets.WriteToP21(p21File); else p21File.Write("$");
             p21File.Write(")");
        }
 		
 	
        [ImmediateAttribute]
        public IfcLabel ApplicableOccurrence; // OPTIONAL
        [ImmediateAttribute]
        public List<IfcPropertySetDefinition> HasPropertySets; // OPTIONAL
        /// <summary>
        /// This InverseAttribute list is not read by WriteToP21. Filling it leaves the six written
        /// slots unchanged.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelDefinesByType> ObjectTypeOf;
    }
    
} // end namespace
