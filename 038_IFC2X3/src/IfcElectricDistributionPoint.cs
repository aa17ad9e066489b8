/*
 * Writes an electric distribution point as one STEP Part 21 record with ten positional values: the
 * eight inherited object attributes, then DistributionPointFunction and UserDefinedFunction.
 * Unlike the type classes, it writes ObjectType, ObjectPlacement and Representation and has no
 * list values, and three of its values are "#" EIN references.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
	public class IfcElectricDistributionPoint : IfcFlowController
	{
		[ImmediateAttribute]
		public IfcElectricDistributionPointFunctionEnum DistributionPointFunction;
		[ImmediateAttribute]
		public IfcLabel UserDefinedFunction;

		/// <summary>
		/// A reader maps values by position, so the order GlobalId, OwnerHistory, Name,
		/// Description, ObjectType, ObjectPlacement, Representation, Tag must hold.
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
				// Placement and representation are instances, so only their EINs are written, e.g.
				// "#20,#21".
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
			if (DistributionPointFunction is null)
			{
				p21File.Write("$");
			}
			else if (DistributionPointFunction.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				DistributionPointFunction.WriteToP21(p21File);
			}
			p21File.Write(",");
			// UserDefinedFunction is a label written inline; when it is null it gives "$", so the
			// record then ends with ",$)".
			if (UserDefinedFunction is null)
			{
				p21File.Write("$");
			}
			else if (UserDefinedFunction.IsDerived)
			{
				p21File.Write("*");
			}
			else
			{
				UserDefinedFunction.WriteToP21(p21File);
			}
			p21File.Write(")");
		}
	}
}
