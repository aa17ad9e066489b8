/*
 * Writes a distribution port as one STEP Part 21 record: the upper-cased runtime type name, then
 * eight comma-separated attribute slots inside parentheses. The first seven slots follow the same
 * inherited layout that IfcPort writes. FlowDirection, the only field this class adds, comes last.
 * Each slot becomes $ when its value is null, * when the value is flagged IsDerived, and otherwise
 * either the value's own text or a # reference to another instance.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcDistributionPort : IfcPort
    {
        [ImmediateAttribute]
        public IfcFlowDirectionEnum FlowDirection;

        public IfcDistributionPort() { }
        /// <summary>
        /// Replaces the whole record instead of calling the base writer, so any change to the
        /// inherited slots in IfcPort has to be repeated here to keep the positions aligned.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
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
            // FlowDirection fills the eighth slot, so a port with every attribute null writes
            // IFCDISTRIBUTIONPORT($,$,$,$,$,$,$,$).
            if (FlowDirection == null)
                p21File.Write("$");
            else if (FlowDirection.IsDerived)
               p21File.Write("*");
            else
                FlowDirection.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
