/*
 * Adds four more measures to an I-shape profile and writes a P21 record of twelve attributes. The
 * order is the two IfcProfileDef attributes, then Position, then the five IfcIShapeProfileDef
 * dimensions, and then the four fields declared here. Values are matched by position, so this
 * order must follow the class chain.
 */
namespace IFC2X3
{
	using System;
	using System.IO;
	using EbInstanceModel;

	/// <summary>
	/// Entity IFC2X3.IfcAsymmetricIShapeProfileDef
	/// </summary>
	public class IfcAsymmetricIShapeProfileDef : IfcIShapeProfileDef
	{
		/// <summary>
		/// Any of these measures can be left null; the writer then emits $ for it instead of
		/// reading the value.
		/// </summary>
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure TopFlangeWidth;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure TopFlangeThickness;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure TopFlangeFilletRadius;
	
		[ImmediateAttribute()]
		public IFC2X3.IfcPositiveLengthMeasure CentreOfGravityInY;
	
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
			// Position is the only attribute in this record written as a reference, for example
			// #9. Every measure writes its own value.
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
			if (this.FilletRadius == null)
				p21File.Write("$");
			else if (this.FilletRadius.IsDerived)
				p21File.Write("*");
			else
				this.FilletRadius.WriteToP21(p21File);
			p21File.Write(",");
			// The four fields of this class follow the inherited ones. An unset measure still
			// leaves $ in its slot, so later values keep their positions.
			if (this.TopFlangeWidth == null)
				p21File.Write("$");
			else if (this.TopFlangeWidth.IsDerived)
				p21File.Write("*");
			else
				this.TopFlangeWidth.WriteToP21(p21File);
			p21File.Write(",");
			if (this.TopFlangeThickness == null)
				p21File.Write("$");
			else if (this.TopFlangeThickness.IsDerived)
				p21File.Write("*");
			else
				this.TopFlangeThickness.WriteToP21(p21File);
			p21File.Write(",");
			if (this.TopFlangeFilletRadius == null)
				p21File.Write("$");
			else if (this.TopFlangeFilletRadius.IsDerived)
				p21File.Write("*");
			else
				this.TopFlangeFilletRadius.WriteToP21(p21File);
			p21File.Write(",");
			if (this.CentreOfGravityInY == null)
				p21File.Write("$");
			else if (this.CentreOfGravityInY.IsDerived)
				p21File.Write("*");
			else
				this.CentreOfGravityInY.WriteToP21(p21File);
			p21File.Write(")");
		}
	}
}
