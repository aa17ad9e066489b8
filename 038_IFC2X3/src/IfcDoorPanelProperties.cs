/*
 * Holds door panel settings as a property set and writes them as one exchange-file instance of
 * nine positional values. The four inherited property-set values come first, then depth,
 * operation, width, position and a shape aspect reference. Null gives $ and derived gives *.
 * Otherwise, simple and enumeration values write themselves inline, and owner history and shape
 * aspect are written as # plus their EIN.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
	public class IfcDoorPanelProperties: IfcPropertySetDefinition
	{
		[ImmediateAttribute]
		public IfcPositiveLengthMeasure PanelDepth;
		[ImmediateAttribute]
		public IfcDoorPanelOperationEnum PanelOperation;
		[ImmediateAttribute]
		public IfcNormalisedRatioMeasure PanelWidth;
		[ImmediateAttribute]
		public IfcDoorPanelPositionEnum PanelPosition;
		[ImmediateAttribute]
		public IfcShapeAspect ShapeAspectStyle;
		
		public IfcDoorPanelProperties() : base()
		{
		}
		
		/// <summary>
		/// Inherited values are written here directly rather than through the base writer, so they
		/// must match IfcPropertySetDefinition's order by hand.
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
			//PanelDepth
			if (PanelDepth == null)
				p21File.Write("$");
			else if (PanelDepth.IsDerived)
				p21File.Write("*");
			else
			{
				PanelDepth.WriteToP21(p21File);
			}
			p21File.Write(",");
			//PanelOperation
			if (PanelOperation == null)
				p21File.Write("$");
			else if (PanelOperation.IsDerived)
				p21File.Write("*");
			else
			{
				PanelOperation.WriteToP21(p21File);
			}
			p21File.Write(",");
			//PanelWidth
			if (PanelWidth == null)
				p21File.Write("$");
			else if (PanelWidth.IsDerived)
				p21File.Write("*");
			else
			{
				PanelWidth.WriteToP21(p21File);
			}
			p21File.Write(",");
			//PanelPosition
			if (PanelPosition == null)
				p21File.Write("$");
			else if (PanelPosition.IsDerived)
				p21File.Write("*");
			else
			{
				PanelPosition.WriteToP21(p21File);
			}
			p21File.Write(",");
			//ShapeAspectStyle
			if (ShapeAspectStyle == null)
				p21File.Write("$");
			else if (ShapeAspectStyle.IsDerived)
				p21File.Write("*");
			else
			{
				// Written as a reference, e.g. #9 for EIN 9.
				p21File.Write("#" + ShapeAspectStyle.EIN);
			}
			p21File.Write(")");
		}
	}
}
