/*
 * Represents a footing with a predefined type and writes it as a STEP Part 21 entity body.
 * WriteToP21 writes IFCFOOTING, then the eight inherited attributes in a fixed order, then
 * PredefinedType as the ninth value, all inside one pair of parentheses.
 */
namespace IFC2X3
{
	using EbInstanceModel;



	public class IfcFooting : IfcBuildingElement
	{
		[Immediate] public IfcFootingTypeEnum PredefinedType;

		public IfcFooting()
		{
		}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
			// No instance label is written here; output starts directly with the entity keyword.
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("("); if (GlobalId == null) { p21File.Write("$"); } else if (GlobalId.IsDerived) { p21File.Write("*"); } else { GlobalId.WriteToP21(p21File); };
			p21File.Write(","); if (OwnerHistory == null) { p21File.Write("$"); } else if (OwnerHistory.IsDerived) { p21File.Write("*"); } else { p21File.Write("#" + OwnerHistory.EIN); };
			p21File.Write(","); if (Name == null) { p21File.Write("$"); } else if (Name.IsDerived) { p21File.Write("*"); } else { Name.WriteToP21(p21File); };
			p21File.Write(","); if (Description == null) { p21File.Write("$"); } else if (Description.IsDerived) { p21File.Write("*"); } else { Description.WriteToP21(p21File); };
			p21File.Write(","); if (ObjectType == null) { p21File.Write("$"); } else if (ObjectType.IsDerived) { p21File.Write("*"); } else { ObjectType.WriteToP21(p21File); };
			// ObjectPlacement and Representation are written as references built from the target's
			// EIN, so an EIN of 7 becomes #7.
			p21File.Write(","); if (ObjectPlacement == null) { p21File.Write("$"); } else if (ObjectPlacement.IsDerived) { p21File.Write("*"); } else { p21File.Write("#" + ObjectPlacement.EIN); };
			p21File.Write(","); if (Representation == null) { p21File.Write("$"); } else if (Representation.IsDerived) { p21File.Write("*"); } else { p21File.Write("#" + Representation.EIN); };
			p21File.Write(","); if (Tag == null) { p21File.Write("$"); } else if (Tag.IsDerived) { p21File.Write("*"); } else { Tag.WriteToP21(p21File); };
			// A derived PredefinedType is written as * instead of its value.
			p21File.Write(","); if (PredefinedType == null) { p21File.Write("$"); } else if (PredefinedType.IsDerived) { p21File.Write("*"); } else { PredefinedType.WriteToP21(p21File); };
			p21File.Write(")");
		}
	}
}
