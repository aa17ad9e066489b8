/*
 * Turns a flow segment into one STEP Part 21 record: the upper-cased runtime type name, then its
 * eight attributes in parentheses, in a fixed positional order ending with Tag. Empty values are
 * written as $ and derived ones as *. Plain values write themselves. The three links to other
 * instances are written as # followed by that instance's EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowSegment : IfcDistributionFlowElement
    {
        public IfcFlowSegment() { }
        /// <summary>
        /// A comma is written between slots even when a slot is empty. This keeps the count at
        /// eight and leaves every value in its expected position.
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
            // OwnerHistory, ObjectPlacement and Representation do not call their own writer; they
            // print # and the EIN, so the record only points at those instances rather than
            // embedding them.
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
