/*
 * Writes a hatching fill as one STEP Physical File record with five positional attributes: the
 * upper-cased type name, then the attribute values separated by commas inside parentheses. Each
 * attribute is written as "$" when unset, "*" when derived, "#" plus the EIN for a referenced
 * entity, or the value's own WriteToP21 output for a plain value. The attributes have to stay in
 * this order, because readers match them by position.
 */
using EbInstanceModel;
using System.IO;
using System;
namespace IFC2X3
{
    public class IfcFillAreaStyleHatching : IfcGeometricRepresentationItem
	{
		[ImmediateAttribute]
		public IfcCurveStyle HatchLineAppearance;
		[ImmediateAttribute]
		public IfcHatchLineDistanceSelect StartOfNextHatchLine;
		[ImmediateAttribute]
		public IfcCartesianPoint PointOfReferenceHatchLine;
		[ImmediateAttribute]
		public IfcCartesianPoint PatternStart;
		[ImmediateAttribute]
		public IfcPlaneAngleMeasure HatchLineAngle;
		public IfcFillAreaStyleHatching()
		{}		
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(this.GetType().Name.ToUpper());
			p21File.Write("(");
			// HatchLineAppearance is a referenced entity, so only its EIN is written, not its
			// content; an EIN of 12 gives "#12".
			if(HatchLineAppearance == null)
				p21File.Write("$");
			else if(HatchLineAppearance.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + HatchLineAppearance.EIN);
			p21File.Write(",");
			// The select wrapper is tested through its Value, so the member it holds decides
			// between "$" and "*". When that member is set and not derived, the wrapper writes
			// itself.
			if(StartOfNextHatchLine.Value == null)
				p21File.Write("$");
			else if(StartOfNextHatchLine.Value.IsDerived)
				p21File.Write("*");
			else
				StartOfNextHatchLine.WriteToP21(p21File);
			p21File.Write(",");
			if(PointOfReferenceHatchLine == null)
				p21File.Write("$");
			else if(PointOfReferenceHatchLine.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + PointOfReferenceHatchLine.EIN);
			p21File.Write(",");
			if(PatternStart == null)
				p21File.Write("$");
			else if(PatternStart.IsDerived)
				p21File.Write("*");
			else
				p21File.Write("#" + PatternStart.EIN);
			p21File.Write(",");
			// The angle is a plain value, so the P21Base cast writes it inline rather than as a
			// "#" reference.
			if(HatchLineAngle == null)
				p21File.Write("$");
			else if(HatchLineAngle.IsDerived)
				p21File.Write("*");
			else
				((P21Base)HatchLineAngle).WriteToP21(p21File);
			p21File.Write(")");
		}
	}	
}
