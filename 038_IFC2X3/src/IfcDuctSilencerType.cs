/*
 * Emits a duct silencer type as a single STEP Part 21 entity record, naming it by the upper-cased
 * runtime type and listing ten attribute values positionally between parentheses. The first nine
 * are the inherited type attributes and the tenth is PredefinedType; each null value writes "$"
 * and each derived one "*".
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcDuctSilencerType : IfcFlowTreatmentDeviceType
	{
		[ImmediateAttribute]
		public IfcDuctSilencerTypeEnum PredefinedType;

		/// <summary>
		/// Each piece goes straight to the writer, so an exception from any value's WriteToP21
		/// leaves a partial record behind.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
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
				// Reference attribute: written as "#" with the instance's EIN, e.g. "#7", not
				// inline.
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
			// Closes the attribute list; e.g. an instance whose scalar values are all null comes
			// out as "IFCDUCTSILENCERTYPE($,$,$,$,$," then the two list texts, then ",$,$,$)".
			p21File.Write(")");
		}
	}
}
