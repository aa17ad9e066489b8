/*
 * Serializes a structural point reaction as one Part 21 record: the uppercased runtime type name,
 * then nine inherited attributes in fixed order. Each attribute is written as '$' if null, '*' if
 * derived, '#EIN' for entity references, or by its own WriteToP21. The class adds no fields, so
 * the record ends after GlobalOrLocal.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcStructuralPointReaction : IfcStructuralReaction
    {
        public IfcStructuralPointReaction() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            // The name comes from GetType(), so the record is tagged with the runtime class, here
            // 'IFCSTRUCTURALPOINTREACTION'.
            p21File.Write(GetType().Name.ToUpper());
            // Attributes are identified only by position in the record, so a reordered or dropped
            // line would shift every following value.
            p21File.Write("("); if (GlobalId == null) p21File.Write("$"); else { if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File); }
            p21File.Write(","); if (OwnerHistory == null) p21File.Write("$"); else { if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + (OwnerHistory.EIN)); }
            p21File.Write(","); if (Name == null) p21File.Write("$"); else { if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File); }
            p21File.Write(","); if (Description == null) p21File.Write("$"); else { if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectType == null) p21File.Write("$"); else { if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectPlacement == null) p21File.Write("$"); else { if (ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ObjectPlacement.EIN)); }
            p21File.Write(","); if (Representation == null) p21File.Write("$"); else { if (Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Representation.EIN)); }
            // AppliedLoad is a reference: with EIN 42 this position reads '#42', and when unset it
            // reads '$'.
            p21File.Write(","); if (AppliedLoad == null) p21File.Write("$"); else { if (AppliedLoad.IsDerived) p21File.Write("*"); else p21File.Write("#" + (AppliedLoad.EIN)); }
            p21File.Write(","); if (GlobalOrLocal == null) p21File.Write("$"); else { if (GlobalOrLocal.IsDerived) p21File.Write("*"); else GlobalOrLocal.WriteToP21(p21File); }
            p21File.Write(")");
        }

    }
}
