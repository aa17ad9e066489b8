/*
 * Writes a flow treatment device as one STEP Part 21 record: its upper-cased runtime type name
 * followed by eight comma-separated slots in parentheses, ending with Tag. Each slot takes one of
 * three forms. A null value gives $, a value flagged IsDerived gives *, and anything else writes
 * its own text or, for a linked instance, # and its EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowTreatmentDevice : IfcDistributionFlowElement
    {
        public IfcFlowTreatmentDevice() { }
        /// <summary>
        /// The method writes fields declared on its base classes, so the slot order here depends on
        /// those inherited attributes staying as they are.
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
            // ObjectType is written by value through its own writer, while ObjectPlacement in the
            // next slot is written only as a # reference.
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
