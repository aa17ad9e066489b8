/*
 * Writes a flow treatment device type as a STEP Part 21 record: the upper-cased type name, then
 * nine comma-separated slots in parentheses. After the four leading slots come
 * ApplicableOccurrence, two list attributes, Tag and ElementType. Single values follow the
 * null-to-$ and derived-to-* rules. OwnerHistory is written by reference as # plus its EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowTreatmentDeviceType : IfcDistributionFlowElementType
    {
        public IfcFlowTreatmentDeviceType() { }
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
            // ApplicableOccurrence takes the fifth slot. In the occurrence writers, that position
            // holds ObjectType.
            if (ApplicableOccurrence == null)
                p21File.Write("$");
            else if (ApplicableOccurrence.IsDerived)
               p21File.Write("*");
            else
                ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // The two list attributes are written without a null or derived check. Their own
            // writer produces the full text of slots six and seven.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (Tag == null)
                p21File.Write("$");
            else if (Tag.IsDerived)
               p21File.Write("*");
            else
                Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (ElementType == null)
                p21File.Write("$");
            else if (ElementType.IsDerived)
               p21File.Write("*");
            else
                ElementType.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
