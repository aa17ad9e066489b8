/*
 * Holds door lining dimensions as a property set and writes them as one exchange-file instance of
 * fifteen positional values. The four inherited property-set values come first, then ten measures
 * and a shape aspect reference, all in declared order. Each value becomes $ when null and * when
 * derived. Otherwise, measures and text values are written inline, while owner history and shape
 * aspect are written as # plus their EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDoorLiningProperties: IfcPropertySetDefinition
	{
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure LiningDepth;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure LiningThickness;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure ThresholdDepth;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure ThresholdThickness;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure TransomThickness;
		/// <summary>
		/// The three offsets use the plain length type while the other seven measures use the
		/// positive length type; the writer treats both alike and checks no range itself.
		/// </summary>
		[ImmediateAttribute]
		public IfcLengthMeasure TransomOffset;
		[ImmediateAttribute]
		public IfcLengthMeasure LiningOffset;
		[ImmediateAttribute]
		public IfcLengthMeasure ThresholdOffset;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure CasingThickness;
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure CasingDepth;
		[ImmediateAttribute]
		public IfcShapeAspect ShapeAspectStyle;
		
		public IfcDoorLiningProperties() : base()
		{
		}
		
		/// <summary>
		/// This override writes the whole record itself rather than calling the base writer, so a
		/// change to the inherited attributes in IfcPropertySetDefinition must be repeated here by
		/// hand. The output has fifteen values and fourteen commas, and the order is positional.
		/// </summary>
		public override void WriteToP21(StreamWriter p21File)
		{
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			//GlobalId
			if (GlobalId == null)
				p21File.Write("$");
			else if (GlobalId.IsDerived)
				p21File.Write("*");
			else
			{
				GlobalId.WriteToP21(p21File);
			}
			p21File.Write(",");
			//OwnerHistory
			if (OwnerHistory == null)
				p21File.Write("$");
			else if (OwnerHistory.IsDerived)
				p21File.Write("*");
			else
			{
				// Owner history is a separate instance, so it is written as # plus its EIN, e.g.
				// #5, never inline.
				p21File.Write("#" + OwnerHistory.EIN);
			}
			p21File.Write(",");
			//Name
			if (Name == null)
				p21File.Write("$");
			else if (Name.IsDerived)
				p21File.Write("*");
			else
			{
				Name.WriteToP21(p21File);
			}
			p21File.Write(",");
			//Description
			if (Description == null)
				p21File.Write("$");
			else if (Description.IsDerived)
				p21File.Write("*");
			else
			{
				Description.WriteToP21(p21File);
			}
			p21File.Write(",");
			//LiningDepth
			if (LiningDepth == null)
				p21File.Write("$");
			else if (LiningDepth.IsDerived)
				p21File.Write("*");
			else
			{
				LiningDepth.WriteToP21(p21File);
			}
			p21File.Write(",");
			//LiningThickness
			if (LiningThickness == null)
				p21File.Write("$");
			else if (LiningThickness.IsDerived)
				p21File.Write("*");
			else
			{
				LiningThickness.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ThresholdDepth
			if (ThresholdDepth == null)
				p21File.Write("$");
			else if (ThresholdDepth.IsDerived)
				p21File.Write("*");
			else
			{
				ThresholdDepth.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ThresholdThickness
			if (ThresholdThickness == null)
				p21File.Write("$");
			else if (ThresholdThickness.IsDerived)
				p21File.Write("*");
			else
			{
				ThresholdThickness.WriteToP21(p21File);
			}
			p21File.Write(",");
			//TransomThickness
			if (TransomThickness == null)
				p21File.Write("$");
			else if (TransomThickness.IsDerived)
				p21File.Write("*");
			else
			{
				TransomThickness.WriteToP21(p21File);
			}
			p21File.Write(",");
			//TransomOffset
			if (TransomOffset == null)
				p21File.Write("$");
			else if (TransomOffset.IsDerived)
				p21File.Write("*");
			else
			{
				TransomOffset.WriteToP21(p21File);
			}
			p21File.Write(",");
			//LiningOffset
			if (LiningOffset == null)
				p21File.Write("$");
			else if (LiningOffset.IsDerived)
				p21File.Write("*");
			else
			{
				LiningOffset.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ThresholdOffset
			if (ThresholdOffset == null)
				p21File.Write("$");
			else if (ThresholdOffset.IsDerived)
				p21File.Write("*");
			else
			{
				ThresholdOffset.WriteToP21(p21File);
			}
			p21File.Write(",");
			//CasingThickness
			if (CasingThickness == null)
				p21File.Write("$");
			else if (CasingThickness.IsDerived)
				p21File.Write("*");
			else
			{
				CasingThickness.WriteToP21(p21File);
			}
			p21File.Write(",");
			//CasingDepth
			if (CasingDepth == null)
				p21File.Write("$");
			else if (CasingDepth.IsDerived)
				p21File.Write("*");
			else
			{
				CasingDepth.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ShapeAspectStyle
			if (ShapeAspectStyle == null)
				p21File.Write("$");
			else if (ShapeAspectStyle.IsDerived)
				p21File.Write("*");
			else
			{
				// The shape aspect is written by reference, like the owner history.
				p21File.Write("#" + ShapeAspectStyle.EIN);
			}
			p21File.Write(")");
		}
	}
}
