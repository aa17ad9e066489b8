/*
 * Serializes a varying planar structural action as one Part 21 entity record: the uppercased
 * runtime type name, then a parenthesized, comma-separated list of fourteen attributes in fixed
 * positional order. The twelve inherited attributes come first, then the two fields declared here.
 * Each scalar is written as '$' when null, '*' when derived, '#EIN' for an entity reference, or by
 * its own WriteToP21 otherwise.
 */
using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    public class IfcStructuralPlanarActionVarying : IfcStructuralPlanarAction
    {
        [ImmediateAttribute]
        public IfcShapeAspect VaryingAppliedLoadLocation;
        [ImmediateAttribute]
        public List<IfcStructuralLoad> SubsequentAppliedLoads;
        public IfcStructuralPlanarActionVarying() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            // Null is tested before IsDerived, so a missing value writes '$' without being
            // dereferenced; a derived value writes '*' and its content is skipped.
            p21File.Write("("); if (GlobalId == null) p21File.Write("$"); else { if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File); }
            // References are written by instance number, e.g. an OwnerHistory with EIN 5 becomes
            // '#5'.
            p21File.Write(","); if (OwnerHistory == null) p21File.Write("$"); else { if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + (OwnerHistory.EIN)); }
            p21File.Write(","); if (Name == null) p21File.Write("$"); else { if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File); }
            p21File.Write(","); if (Description == null) p21File.Write("$"); else { if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectType == null) p21File.Write("$"); else { if (ObjectType.IsDerived) p21File.Write("*"); else ObjectType.WriteToP21(p21File); }
            p21File.Write(","); if (ObjectPlacement == null) p21File.Write("$"); else { if (ObjectPlacement.IsDerived) p21File.Write("*"); else p21File.Write("#" + (ObjectPlacement.EIN)); }
            p21File.Write(","); if (Representation == null) p21File.Write("$"); else { if (Representation.IsDerived) p21File.Write("*"); else p21File.Write("#" + (Representation.EIN)); }
            p21File.Write(","); if (AppliedLoad == null) p21File.Write("$"); else { if (AppliedLoad.IsDerived) p21File.Write("*"); else p21File.Write("#" + (AppliedLoad.EIN)); }
            p21File.Write(","); if (GlobalOrLocal == null) p21File.Write("$"); else { if (GlobalOrLocal.IsDerived) p21File.Write("*"); else GlobalOrLocal.WriteToP21(p21File); }
            p21File.Write(","); if (DestabilizingLoad == null) p21File.Write("$"); else { if (DestabilizingLoad.IsDerived) p21File.Write("*"); else DestabilizingLoad.WriteToP21(p21File); }
            p21File.Write(","); if (CausedBy == null) p21File.Write("$"); else { if (CausedBy.IsDerived) p21File.Write("*"); else p21File.Write("#" + (CausedBy.EIN)); }
            p21File.Write(","); if (ProjectedOrTrue == null) p21File.Write("$"); else { if (ProjectedOrTrue.IsDerived) p21File.Write("*"); else ProjectedOrTrue.WriteToP21(p21File); }
            p21File.Write(","); if (VaryingAppliedLoadLocation == null) p21File.Write("$"); else { if (VaryingAppliedLoadLocation.IsDerived) p21File.Write("*"); else p21File.Write("#" + (VaryingAppliedLoadLocation.EIN)); }
            // No '$' or '*' is chosen for the list; its output comes entirely from its own
            // WriteToP21.
            p21File.Write(","); SubsequentAppliedLoads.WriteToP21(p21File);
            // Only the type name and the bracketed arguments are written; nothing follows ')'
            // here.
            p21File.Write(")");
        }

    }
}
