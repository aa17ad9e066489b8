/*
 * Writes a rounded edge feature as one STEP Part 21 record of ten positional values: the eight
 * inherited object attributes, the inherited FeatureLength, and Radius last. OwnerHistory,
 * ObjectPlacement and Representation are written as "#" EIN references and the other values write
 * themselves; null gives "$" and derived gives "*".
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcRoundedEdgeFeature : IfcEdgeFeature
	{
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure Radius;

		/// <summary>
		/// Every attribute block follows the same null, derived, value test, so adding one means
		/// copying that pattern and putting a comma in the right position.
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
			p21File.Write(",");
			// FeatureLength comes from the base feature type and precedes Radius, keeping the
			// positional order.
			if (FeatureLength is null)
			{
				p21File.Write("$");
			}
			else if (FeatureLength.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				FeatureLength.WriteToP21(p21File);
			}
			p21File.Write(",");
			if (Radius is null)
			{
				p21File.Write("$");
			}
			else if (Radius.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				Radius.WriteToP21(p21File);
			}
			// E.g. with only Radius set among the last three values, the record ends "$,$," then
			// the Radius text and ")".
			p21File.Write(")");
		}
	}
}
