/*
 * Writes a duct segment type as one STEP Part 21 record: the upper-cased class name, then ten
 * positional, comma-separated attribute values in parentheses. Null values become "$" and derived
 * ones "*"; OwnerHistory becomes "#" and its EIN, and every other value writes itself through its
 * WriteToP21.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcDuctSegmentType : IfcFlowSegmentType
	{
		[ImmediateAttribute]
		public IfcDuctSegmentTypeEnum PredefinedType;

		/// <summary>
		/// Position carries the meaning in this format, so the attribute blocks must keep this
		/// order, and every block except the last must be followed by exactly one comma.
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
			// The two lists get no "$" or "*" branch; their own WriteToP21 produces the whole list
			// value.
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
			// PredefinedType, the one attribute this class adds, sits last, after the nine
			// inherited ones.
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
			p21File.Write(")");
		}
	}
}
