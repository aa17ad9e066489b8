/*
 * Holds permeable covering properties and writes them as a Part 21 record. The first four slots
 * are the inherited GlobalId, OwnerHistory, Name and Description, followed by this class's five
 * attributes in declaration order. Each slot prints "$" when null and "*" when derived.
 * OwnerHistory and ShapeAspectStyle are entities written as "#" references; the rest are values
 * written by their own writers.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcPermeableCoveringProperties: IfcPropertySetDefinition {
    [ImmediateAttribute]
    public IfcPermeableCoveringOperationEnum OperationType;
    [ImmediateAttribute]
    public IfcWindowPanelPositionEnum PanelPosition;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FrameDepth;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FrameThickness;
    [ImmediateAttribute]
    public IfcShapeAspect ShapeAspectStyle;

    public IfcPermeableCoveringProperties() { }

    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      // The inherited attributes come first and in this fixed order, because Part 21 values are
      // read by position and not by name. Reordering these blocks would shift every later slot.
      if (GlobalId == null) { p21File.Write("$"); }
      else if (GlobalId.IsDerived) { p21File.Write("*"); }
      else { GlobalId.WriteToP21(p21File); }
      p21File.Write(",");
      if (OwnerHistory == null) { p21File.Write("$"); }
      else if (OwnerHistory.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + OwnerHistory.EIN); }
      p21File.Write(",");
      if (Name == null) { p21File.Write("$"); }
      else if (Name.IsDerived) { p21File.Write("*"); }
      else { Name.WriteToP21(p21File); }
      p21File.Write(",");
      if (Description == null) { p21File.Write("$"); }
      else if (Description.IsDerived) { p21File.Write("*"); }
      else { Description.WriteToP21(p21File); }
      p21File.Write(",");
      // The two enumeration slots are object references compared with null, so an unset operation
      // type or panel position prints "$" rather than a default member.
      if (OperationType == null) { p21File.Write("$"); }
      else if (OperationType.IsDerived) { p21File.Write("*"); }
      else { OperationType.WriteToP21(p21File); }
      p21File.Write(",");
      if (PanelPosition == null) { p21File.Write("$"); }
      else if (PanelPosition.IsDerived) { p21File.Write("*"); }
      else { PanelPosition.WriteToP21(p21File); }
      p21File.Write(",");
      if (FrameDepth == null) { p21File.Write("$"); }
      else if (FrameDepth.IsDerived) { p21File.Write("*"); }
      else { FrameDepth.WriteToP21(p21File); }
      p21File.Write(",");
      if (FrameThickness == null) { p21File.Write("$"); }
      else if (FrameThickness.IsDerived) { p21File.Write("*"); }
      else { FrameThickness.WriteToP21(p21File); }
      p21File.Write(",");
      // With every attribute null, the output is the type name followed by nine "$" separated by
      // eight commas: IFCPERMEABLECOVERINGPROPERTIES($,$,$,$,$,$,$,$,$).
      if (ShapeAspectStyle == null) { p21File.Write("$"); }
      else if (ShapeAspectStyle.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + ShapeAspectStyle.EIN); }
      p21File.Write(")");
    }
  }
}
