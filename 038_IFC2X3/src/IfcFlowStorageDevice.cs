/*
 * Writes a flow storage device as a STEP Part 21 record: the upper-cased type name and eight
 * comma-separated slots in parentheses, following the same positional layout as the other flow
 * elements. A slot is $ when its value is null and * when the value reports IsDerived. Otherwise
 * plain values write their own text, while references to other instances become # plus the
 * target's EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcFlowStorageDevice : IfcDistributionFlowElement
    {
        public IfcFlowStorageDevice() { }
        public override void WriteToP21(StreamWriter p21File)
        {
            // For this class the name written is IFCFLOWSTORAGEDEVICE, taken from the runtime type
            // rather than a fixed string.
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // The null test runs before IsDerived, so IsDerived is only read on an existing value.
            // A derived value writes * and never its own content.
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
