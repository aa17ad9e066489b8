/*
 * Writes an electric flow storage device type as a single STEP Part 21 record: the upper-cased
 * runtime class name, then a parenthesized list of ten positional values, inherited type
 * attributes first and PredefinedType last. Each scalar value takes "$" for null, "*" for derived,
 * a "#" EIN reference for OwnerHistory, or its own WriteToP21 text.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcElectricFlowStorageDeviceType : IfcFlowStorageDeviceType
	{
		[ImmediateAttribute]
		public IfcElectricFlowStorageDeviceTypeEnum PredefinedType;

		/// <summary>
		/// Commas go between values and never after the last, so adding an attribute needs a new
		/// "," before its block.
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
			// Lists are written in full by their own writer, with no null or derived branch.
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
			// Ends the record with ")" only; no semicolon or line break is added here.
			p21File.Write(")");
		}
	}
}
