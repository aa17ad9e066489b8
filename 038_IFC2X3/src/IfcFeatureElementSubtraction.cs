/*
 * Writes a feature element subtraction as a STEP Part 21 record of eight positional values, the
 * inherited object attributes from GlobalId to Tag. OwnerHistory, ObjectPlacement and
 * Representation go out as "#" EIN references and the rest inline, with "$" for null and "*" for
 * derived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcFeatureElementSubtraction : IfcFeatureElement
	{
		/// <summary>
		/// Inverse attribute: WriteToP21 does not write it, so it has no position in the record.
		/// </summary>
		[InverseAttribute]
		public IfcRelVoidsElement VoidsElements;

		/// <summary>
		/// The record is named by the runtime type, so a subclass that adds attributes but does not
		/// override this would write only these eight values.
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
			if (ObjectType is null)
			{
				p21File.Write("$");
			}
			else if (ObjectType.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				ObjectType.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (ObjectPlacement is null)
			{
				p21File.Write("$");
			}
			else if (ObjectPlacement.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + ObjectPlacement.EIN);
			}
			p21File.Write(",");
			if (Representation is null)
			{
				p21File.Write("$");
			}
			else if (Representation.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				p21File.Write("#" + Representation.EIN);
			}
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
			// The record closes after Tag; e.g. a fully null instance gives
			// "IFCFEATUREELEMENTSUBTRACTION($,$,$,$,$,$,$,$)".
			p21File.Write(")");
		}
	}
}
