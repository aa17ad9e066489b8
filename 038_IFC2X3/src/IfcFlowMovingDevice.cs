/*
 * Produces the STEP Part 21 text for a flow moving device: the upper-cased type name followed by
 * eight attribute slots in parentheses, in the same fixed order the other distribution flow
 * elements use. Each slot is written in one of three ways. A null value gives $, a value flagged
 * IsDerived gives *, and any other value writes its own text, or for a linked instance a #
 * reference built from its EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowMovingDevice : IfcDistributionFlowElement
    {
        public IfcFlowMovingDevice() { }
        /// <summary>
        /// Only the part from the type name to the closing parenthesis is written. No instance
        /// label or terminating semicolon comes from this method.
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
            // Tag closes the record as the eighth slot, so a device whose Tag is null ends its
            // record with ,$).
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
