/*
 * Serializes a task as ten positional slots. The five object-level slots are written again here,
 * not delegated to IfcProcess, and are followed by TaskId, Status, WorkMethod, IsMilestone and
 * Priority. A null field writes "$", a field flagged IsDerived writes "*", and OwnerHistory alone
 * is written as a "#EIN" reference. IfcMove and IfcOrderAction copy these ten slots as their own
 * prefix.
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifckernel/lexical/ifctask.htm

namespace IFC2X3
{
    public class IfcTask:IfcProcess
    {
        public IfcTask()
        {
        }
 
        /// <summary>
        /// A change to this slot order has to be repeated by hand in IfcMove and IfcOrderAction,
        /// whose writers list the same ten slots.
        /// </summary>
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
            if (this.TaskId==null)p21File.Write("$"); else if (this.TaskId.IsDerived) p21File.Write("*"); else this.TaskId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Status==null)p21File.Write("$"); else if (this.Status.IsDerived) p21File.Write("*"); else this.Status.WriteToP21(p21File);
            p21File.Write(",");
            if (this.WorkMethod==null)p21File.Write("$"); else if (this.WorkMethod.IsDerived) p21File.Write("*"); else this.WorkMethod.WriteToP21(p21File);
            p21File.Write(",");
            // IsMilestone and Priority are object fields, so they can be null and write "$"
            // instead of a default false or zero.
            if (this.IsMilestone==null)p21File.Write("$"); else if (this.IsMilestone.IsDerived) p21File.Write("*"); else this.IsMilestone.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Priority==null)p21File.Write("$"); else if (this.Priority.IsDerived) p21File.Write("*"); else this.Priority.WriteToP21(p21File);
             p21File.Write(")");
        }
 		
 
        /// <summary>
        /// These five fields fill slots six to ten, in this order.
        /// </summary>
        [ImmediateAttribute]
        public IfcIdentifier TaskId; // OPTIONAL
        [ImmediateAttribute]
        public IfcLabel Status; // OPTIONAL
        [ImmediateAttribute]
        public IfcLabel WorkMethod; // OPTIONAL
        [ImmediateAttribute]
        public BOOLEAN IsMilestone; // OPTIONAL
        [ImmediateAttribute]
        public INTEGER Priority; // OPTIONAL
    }
    
} // end namespace
