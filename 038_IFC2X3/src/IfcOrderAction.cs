/*
 * Serializes an order action as eleven positional slots. The ten IfcTask slots are rewritten here
 * instead of taken from the base writer, and ActionID is appended last. The same rule applies to
 * each slot: a null field gives "$", a field flagged IsDerived gives "*", and anything else writes
 * itself inline. OwnerHistory is the one exception and is written as a "#EIN" reference.
 */
using System;
using System.IO;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcproductextension/lexical/ifcorderaction.htm

namespace IFC2X3
{
    public class IfcOrderAction:IfcTask
    {
        public IfcOrderAction()
        {
        }
 
        /// <summary>
        /// If IfcTask gains or reorders an attribute, this sequence has to be changed to match,
        /// because it does not reuse the base implementation.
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
            if (this.IsMilestone==null)p21File.Write("$"); else if (this.IsMilestone.IsDerived) p21File.Write("*"); else this.IsMilestone.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Priority==null)p21File.Write("$"); else if (this.Priority.IsDerived) p21File.Write("*"); else this.Priority.WriteToP21(p21File);
            p21File.Write(",");
            // ActionID is the only slot this class adds. A null ActionID ends the list with ",$)".
            if (this.ActionID==null)p21File.Write("$"); else if (this.ActionID.IsDerived) p21File.Write("*"); else this.ActionID.WriteToP21(p21File);
             p21File.Write(")");
        }
 		
 	
        /// <summary>
        /// Sits in slot eleven, after Priority.
        /// </summary>
        [ImmediateAttribute]
        public IfcIdentifier ActionID; // OPTIONAL
    }
    
} // end namespace
