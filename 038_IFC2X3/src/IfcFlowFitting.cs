/*
 * Writes a flow fitting as a STEP Part 21 record: its upper-cased runtime type name, followed by
 * eight comma-separated attribute slots in parentheses. The slots keep a fixed order, ending with
 * Tag, because a reader matches values by position. Null attributes turn into $ and those marked
 * IsDerived into *. The rest either write their own text or, for linked instances, appear as #
 * plus their EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowFitting : IfcDistributionFlowElement
    {
        public IfcFlowFitting() { }
        public override void WriteToP21(StreamWriter p21File)
        {
            // GetType() returns the runtime class, so a subclass that inherits this method without
            // overriding it writes its own upper-cased name, not IFCFLOWFITTING.
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived)
               p21File.Write("*");
            else
                GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (OwnerHistory==null)
                p21File.Write("$");
            else if(OwnerHistory.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
               p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
               p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectType == null)
                p21File.Write("$");
            else if (ObjectType.IsDerived)
               p21File.Write("*");
            else
                ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            // ObjectPlacement is written by reference: an EIN of 7 becomes #7, and none of the
            // placement's own contents appear in this record.
            if (ObjectPlacement==null)
                p21File.Write("$");
            else if(ObjectPlacement.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+ObjectPlacement.EIN);
            p21File.Write(",");
            if (Representation==null)
                p21File.Write("$");
            else if(Representation.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+Representation.EIN);
            p21File.Write(",");
            if (Tag == null)
                p21File.Write("$");
            else if (Tag.IsDerived)
               p21File.Write("*");
            else
                Tag.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
