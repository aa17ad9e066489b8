/*
 * Serializes a structural surface member with varying thickness as one Part 21 record of eleven
 * positional attributes: nine inherited ones ending with Thickness, then SubsequentThickness and
 * VaryingThicknessLocation. Scalars print '$' if null and '*' if derived. Otherwise the entity
 * references (OwnerHistory, ObjectPlacement, Representation, VaryingThicknessLocation) print
 * '#EIN', and the remaining attributes use their own WriteToP21.
 */
using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    public class IfcStructuralSurfaceMemberVarying : IfcStructuralSurfaceMember
    {
        [ImmediateAttribute]
        public List<IfcPositiveLengthMeasure> SubsequentThickness;
        [ImmediateAttribute]
        public IfcShapeAspect VaryingThicknessLocation;
        public IfcStructuralSurfaceMemberVarying() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("("); if (GlobalId == null) p21File.Write("$"); else { if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File); }
            p21File.Write(","); if (OwnerHistory == null) p21File.Write("$"); else { if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + (OwnerHistory.EIN)); }
            p21File.Write(","); if (Name == null) p21File.Write("$"); else { if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File); }
            p21File.Write(","); if (Description == null) p21File.Write("$"); else { if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectType == null) p21File.Write("$"); else { if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectPlacement == null) p21File.Write("$"); else { if (ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ObjectPlacement.EIN)); }
            p21File.Write(","); if (Representation == null) p21File.Write("$"); else { if (Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Representation.EIN)); }
            // PredefinedType and Thickness write themselves inline rather than as '#' references.
            p21File.Write(","); if (PredefinedType == null) p21File.Write("$"); else { if (PredefinedType.IsDerived) p21File.Write("*"); else PredefinedType.WriteToP21(p21File); }
            p21File.Write(","); if (Thickness == null) p21File.Write("$"); else { if (Thickness.IsDerived) p21File.Write("*"); else Thickness.WriteToP21(p21File); }
            // No '$' or '*' is chosen here, so whatever the list writes, including for an empty
            // list, fills position 10.
            p21File.Write(","); SubsequentThickness.WriteToP21(p21File);
            // Null is checked before IsDerived, as on every line, so an unset location writes '$'.
            p21File.Write(","); if (VaryingThicknessLocation == null) p21File.Write("$"); else { if (VaryingThicknessLocation.IsDerived) p21File.Write("*"); else p21File.Write("#" + (VaryingThicknessLocation.EIN)); }
            p21File.Write(")");
        }

    }
}
