/*
 * Holds five I-shape dimensions on top of a parameterized profile and writes an eight-slot P21
 * record. The order is ProfileType and ProfileName, the Position reference, then OverallWidth,
 * OverallDepth, WebThickness, FlangeThickness and FilletRadius. IfcAsymmetricIShapeProfileDef
 * writes these eight in the same order before its own four.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcIShapeProfileDef
	/// </summary>
	public class IfcIShapeProfileDef : IfcParameterizedProfileDef
	{
		/// <summary>
		/// These five measures are written as values. Reordering the fields alone does not change
		/// the output, because WriteToP21 lists them explicitly.
		/// </summary>
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure OverallWidth;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure OverallDepth;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure WebThickness;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure FlangeThickness;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure FilletRadius;
	
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			if (this.ProfileType == null)
				p21File.Write("$");
			else if (this.ProfileType.IsDerived)
				p21File.Write("*");
			else
				this.ProfileType.WriteToP21(p21File);
			p21File.Write(",");
			if (this.ProfileName == null)
				p21File.Write("$");
			else if (this.ProfileName.IsDerived)
				p21File.Write("*");
			else
				this.ProfileName.WriteToP21(p21File);
			p21File.Write(",");
			// Position is inherited and is written as a reference such as #3, between the profile
			// name and the first dimension.
			if (this.Position == null)
				p21File.Write("$");
			else if (this.Position.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + this.Position.EIN);
			p21File.Write(",");
			if (this.OverallWidth == null)
				p21File.Write("$");
			else if (this.OverallWidth.IsDerived)
				p21File.Write("*");
			else
				this.OverallWidth.WriteToP21(p21File);
			p21File.Write(",");
			if (this.OverallDepth == null)
				p21File.Write("$");
			else if (this.OverallDepth.IsDerived)
				p21File.Write("*");
			else
				this.OverallDepth.WriteToP21(p21File);
			p21File.Write(",");
			if (this.WebThickness == null)
				p21File.Write("$");
			else if (this.WebThickness.IsDerived)
				p21File.Write("*");
			else
				this.WebThickness.WriteToP21(p21File);
			p21File.Write(",");
			if (this.FlangeThickness == null)
				p21File.Write("$");
			else if (this.FlangeThickness.IsDerived)
				p21File.Write("*");
			else
				this.FlangeThickness.WriteToP21(p21File);
			p21File.Write(",");
			// FilletRadius fills the last slot; if it is null, the record ends in ,$).
			if (this.FilletRadius == null)
				p21File.Write("$");
			else if (this.FilletRadius.IsDerived)
				p21File.Write("*");
			else
				this.FilletRadius.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
