/*
 * Writes a duct fitting type instance as one STEP Part 21 entity record: the upper-cased runtime
 * type name, then its ten attribute values in parentheses, comma-separated and positional,
 * inherited ones first and PredefinedType last. A value is "$" when null, "*" when marked derived,
 * "#" plus an EIN when it is another instance, or else its own WriteToP21 text.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcDuctFittingType : IfcFlowFittingType
	{
		[ImmediateAttribute]
		public IfcDuctFittingTypeEnum PredefinedType;

		public override void WriteToP21(StreamWriter p21File)
		{
			// Uses the runtime type name, so this class writes "IFCDUCTFITTINGTYPE"; a subclass
			// that does not override this method would write its own name in front of these same
			// values.
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			if (GlobalId is null)
			{
				p21File.Write("$");
			}
			else if (GlobalId.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				GlobalId.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (OwnerHistory is null)
			{
				p21File.Write("$");
			}
			else if (OwnerHistory.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				// Only the referenced instance's EIN is written, e.g. EIN 12 gives "#12", so
				// numbering has to be settled before this runs.
				p21File.Write("#" + OwnerHistory.EIN);
			}
			p21File.Write(",");
			if (Name is null)
			{
				p21File.Write("$");
			}
			else if (Name.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				Name.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (Description is null)
			{
				p21File.Write("$");
			}
			else if (Description.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				Description.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (ApplicableOccurrence is null)
			{
				p21File.Write("$");
			}
			else if (ApplicableOccurrence.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				ApplicableOccurrence.WriteToP21(p21File);
			}
			p21File.Write(",");
			// The two lists have no null or derived check.
			HasPropertySets.WriteToP21(p21File);
			p21File.Write(",");
			RepresentationMaps.WriteToP21(p21File);
			p21File.Write(",");
			if (Tag is null)
			{
				p21File.Write("$");
			}
			else if (Tag.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				Tag.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (ElementType is null)
			{
				p21File.Write("$");
			}
			else if (ElementType.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				ElementType.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (PredefinedType is null)
			{
				p21File.Write("$");
			}
			else if (PredefinedType.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				PredefinedType.WriteToP21(p21File);
			}
			// No terminator or newline is written after the record.
			p21File.Write(")");
		}
	}
}
