/*
 * Writes a flow storage device type as a STEP Part 21 record with nine slots after the upper-cased
 * type name. The slot order differs from the occurrence classes. ApplicableOccurrence, the two
 * list attributes, Tag and ElementType follow the four shared leading slots. Single values use the
 * $ for null and * for derived rules, and OwnerHistory is written as # plus its EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowStorageDeviceType : IfcDistributionFlowElementType
    {
        public IfcFlowStorageDeviceType() { }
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
            if (ApplicableOccurrence == null)
                p21File.Write("$");
            else if (ApplicableOccurrence.IsDerived)
               p21File.Write("*");
            else
                ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // HasPropertySets and RepresentationMaps skip the $ and * branches and go straight to
            // their own writer. That writer alone decides the whole text of the sixth and seventh
            // slots.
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
            // ElementType is the ninth and last slot, so when it is null the record ends with ,$).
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
