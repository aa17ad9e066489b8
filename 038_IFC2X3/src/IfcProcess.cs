/*
 * Writes a process as the five IfcObject-level slots: GlobalId, OwnerHistory (by "#EIN"
 * reference), Name, Description and ObjectType. Each slot follows the null "$" and derived "*"
 * rule. The three lists declared below are not written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifcprocess.htm

namespace IFC2X3
{
    public class IfcProcess:IfcObject
    {
        public IfcProcess()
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
             p21File.Write(")");
        }
 		
 
        /// <summary>
        /// WriteToP21 does not touch these InverseAttribute lists. Processes linked through them
        /// keep no trace of the link in this entity's own text.
        /// </summary>
        [InverseAttribute]
        public List<IfcRelAssignsToProcess> OperatesOn;
        [InverseAttribute]
        public List<IfcRelSequence> IsSuccessorFrom;
        [InverseAttribute]
        public List<IfcRelSequence> IsPredecessorTo;
    }
    
} // end namespace
