/*
 * Serializes a move task as one positional entity. The first ten slots repeat the IfcTask layout,
 * written out again here instead of delegating to the base writer. Three own slots follow: the two
 * spatial elements, written as "#EIN" references, and the optional punch list. Null fields write
 * "$", fields flagged IsDerived write "*", and value fields write themselves inline.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
/// https://standards.buildingsmart.org/IFC/DEV/IFC2x3/TC1/HTML/ifcprocessextension/lexical/ifcmove.htm

namespace IFC2X3
{
    public class IfcMove:IfcTask
    {
        public IfcMove()
        {
        }
 
        /// <summary>
        /// With every field null except MoveFrom (EIN 5) and MoveTo (EIN 9), the output is
        /// "IFCMOVE($,$,$,$,$,$,$,$,$,$,#5,#9,$)".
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
            // Both spatial elements are written by reference. Their EINs have to be assigned
            // before this method runs, or the numbers written will not match the referenced
            // instances.
            if (this.MoveFrom==null)p21File.Write("$"); else if (this.MoveFrom.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.MoveFrom.EIN);
            p21File.Write(",");
            if (this.MoveTo==null)p21File.Write("$"); else if (this.MoveTo.IsDerived) p21File.Write("*"); else p21File.Write("#"+this.MoveTo.EIN);
            p21File.Write(",");
            // A null list writes "$". Any other list goes to its own WriteToP21 without an
            // IsDerived check.
            if (this.PunchList != null) this.PunchList.WriteToP21(p21File); else p21File.Write("$");
             p21File.Write(")");
        }
 		
 	
        /// <summary>
        /// These fill slots eleven and twelve, in that order.
        /// </summary>
        [ImmediateAttribute]
        public IfcSpatialStructureElement MoveFrom;
        [ImmediateAttribute]
        public IfcSpatialStructureElement MoveTo;
        [ImmediateAttribute]
        public List<IfcText> PunchList; // OPTIONAL
    }
    
} // end namespace
