/*
 * Writes the box characteristics of a text style as STEP Part 21 text with five optional slots:
 * height, width, slant angle, rotate angle and character spacing, in that order. The two lengths
 * and two angles are measures and are tested directly for null. CharacterSpacing is a select and
 * is checked through its Value. Each slot becomes $ when empty, * when derived, or otherwise the
 * value's own text.
 */
namespace IFC2X3
{
	/*
		INSTANCE IfcTextStyleWithBoxCharacteristics 
		  BoxHeight, BoxWidth, BoxSlantAngle, BoxRotateAngle, CharacterSpacing);
	*/
	public class IfcTextStyleWithBoxCharacteristics: EbInstanceModel.P21Instance
	{
		/*
			BoxHeight : OPTIONAL IfcPositiveLengthMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPositiveLengthMeasure BoxHeight;
		
		/*
			BoxWidth : OPTIONAL IfcPositiveLengthMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPositiveLengthMeasure BoxWidth;
		
		/*
			BoxSlantAngle : OPTIONAL IfcPlaneAngleMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPlaneAngleMeasure BoxSlantAngle;
		
		/*
			BoxRotateAngle : OPTIONAL IfcPlaneAngleMeasure;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcPlaneAngleMeasure BoxRotateAngle;
		
		/*
			CharacterSpacing : OPTIONAL IfcSizeSelect;
		*/
		[EbInstanceModel.ImmediateAttribute]
		public IfcSizeSelect CharacterSpacing;
		
		public IfcTextStyleWithBoxCharacteristics() {}

		public override void WriteToP21(System.IO.StreamWriter p21File)
		{
		   	p21File.Write(this.GetType().Name.ToUpper()+"(");		   
			// The order matters because a reader maps slots by position. Swapping BoxHeight and
			// BoxWidth would still produce valid-looking text, but with the dimensions exchanged.
			if(this.BoxHeight is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BoxHeight.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BoxHeight.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.BoxWidth is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BoxWidth.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BoxWidth.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.BoxSlantAngle is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BoxSlantAngle.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BoxSlantAngle.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			if(this.BoxRotateAngle is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.BoxRotateAngle.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.BoxRotateAngle.WriteToP21(p21File);
				}
			}
			p21File.Write(",");
			// For example, with only CharacterSpacing set and not derived, the output is
			// IFCTEXTSTYLEWITHBOXCHARACTERISTICS($,$,$,$,x), where x is whatever the select
			// writes.
			if(this.CharacterSpacing.Value is null)
			{
				p21File.Write("$");
			}
			else
			{
				if(this.CharacterSpacing.Value.IsDerived)
				{
					p21File.Write("*");
				}
				else
				{
					this.CharacterSpacing.WriteToP21(p21File);
				}
			}
			p21File.Write(")");
		}
	} // End of IfcTextStyleWithBoxCharacteristics
} // End of namespace IFC2X3
