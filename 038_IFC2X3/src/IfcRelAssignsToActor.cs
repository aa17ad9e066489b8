/*
 * Assigns objects to an actor and serialises as a Part 21 record of eight fields: the six written
 * by IfcRelAssigns, in the same order, then the actor and its role. Both additions are entity
 * links, so each becomes $, *, or # followed by the target's EIN.
 */
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcRelAssignsToActor: IfcRelAssigns {
		[Immediate]public IfcActor RelatingActor;
		[Immediate]public IfcActorRole ActingRole;

        public IfcRelAssignsToActor() {}

        public override void WriteToP21(System.IO.StreamWriter p21File) {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId == null) p21File.Write("$"); else if (GlobalId.IsDerived) p21File.Write("*"); else GlobalId.WriteToP21(p21File);
			p21File.Write(",");
			if (OwnerHistory == null) p21File.Write("$"); else if (OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + OwnerHistory.EIN);
			p21File.Write(",");
			if (Name == null) p21File.Write("$"); else if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File);
			p21File.Write(",");
			if (Description == null) p21File.Write("$"); else if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File);
			p21File.Write(",");
			RelatedObjects.WriteToP21(p21File);
			p21File.Write(",");
			if (RelatedObjectsType == null) p21File.Write("$"); else if (RelatedObjectsType.IsDerived) p21File.Write("*"); else RelatedObjectsType.WriteToP21(p21File);
			p21File.Write(",");
			// Position seven. With RelatingActor at EIN 12 and no role set, the record ends
			// ,#12,$).
			if (RelatingActor == null) p21File.Write("$"); else if (RelatingActor.IsDerived) p21File.Write("*"); else p21File.Write("#" + RelatingActor.EIN);
			p21File.Write(",");
			// ActingRole is also written as a reference, not serialised inline.
			if (ActingRole == null) p21File.Write("$"); else if (ActingRole.IsDerived) p21File.Write("*"); else p21File.Write("#" + ActingRole.EIN);
			p21File.Write(")");
		}

    }
}
