/*
 * Writes an object definition as four slots: GlobalId inline, OwnerHistory as a "#EIN" reference,
 * and then Name and Description. The four lists declared below are not part of that output, so
 * only the inherited root attributes reach the written entity.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifcobjectdefinition.htm

namespace IFC2X3
{
    public class IfcObjectDefinition:IfcRoot
    {
        public IfcObjectDefinition()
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
             p21File.Write(")");
        }
 		
 
        /// <summary>
        /// None of the lists marked InverseAttribute is read or written by WriteToP21. Filling them
        /// changes nothing in the serialized text.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelAssigns> HasAssignments;
        [InverseAttribute]
        public List<IfcRelDecomposes> IsDecomposedBy;
        [InverseAttribute]
        public List<IfcRelDecomposes> Decomposes;
        [InverseAttribute]
        public List<IfcRelAssociates> HasAssociations;
    }
    
} // end namespace
