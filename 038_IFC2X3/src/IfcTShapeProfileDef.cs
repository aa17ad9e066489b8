/*
 * Describes a T-shaped profile by ten dimensions and writes it as a Part 21 record of thirteen
 * slots: the inherited ProfileType, ProfileName and Position, then Depth through
 * CentreOfGravityInY in declaration order. Only Position is written as a "#" reference. Every
 * other slot is a value passed to its own writer. Any null slot becomes "$", so the radii, slopes
 * and centre of gravity keep their positions when they are left unset.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcTShapeProfileDef: IfcParameterizedProfileDef {
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure Depth;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FlangeWidth;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure WebThickness;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FlangeThickness;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FilletRadius;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure FlangeEdgeRadius;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure WebEdgeRadius;
    [ImmediateAttribute]
    public IfcPlaneAngleMeasure WebSlope;
    [ImmediateAttribute]
    public IfcPlaneAngleMeasure FlangeSlope;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure CentreOfGravityInY;

    public IfcTShapeProfileDef() { }

    /// <summary>
    /// The slot order here is what a reader relies on. A new attribute must be inserted at its
    /// declared position with its own comma, or every later value shifts by one.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      if (ProfileType == null) { p21File.Write("$"); }
      else if (ProfileType.IsDerived) { p21File.Write("*"); }
      else { ProfileType.WriteToP21(p21File); }
      p21File.Write(",");
      if (ProfileName == null) { p21File.Write("$"); }
      else if (ProfileName.IsDerived) { p21File.Write("*"); }
      else { ProfileName.WriteToP21(p21File); }
      p21File.Write(",");
      // Writing "#" plus the EIN makes Position point to a separate instance record instead of
      // repeating its contents here.
      if (Position == null) { p21File.Write("$"); }
      else if (Position.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + Position.EIN); }
      p21File.Write(",");
      if (Depth == null) { p21File.Write("$"); }
      else if (Depth.IsDerived) { p21File.Write("*"); }
      else { Depth.WriteToP21(p21File); }
      p21File.Write(",");
      if (FlangeWidth == null) { p21File.Write("$"); }
      else if (FlangeWidth.IsDerived) { p21File.Write("*"); }
      else { FlangeWidth.WriteToP21(p21File); }
      p21File.Write(",");
      if (WebThickness == null) { p21File.Write("$"); }
      else if (WebThickness.IsDerived) { p21File.Write("*"); }
      else { WebThickness.WriteToP21(p21File); }
      p21File.Write(",");
      if (FlangeThickness == null) { p21File.Write("$"); }
      else if (FlangeThickness.IsDerived) { p21File.Write("*"); }
      else { FlangeThickness.WriteToP21(p21File); }
      p21File.Write(",");
      if (FilletRadius == null) { p21File.Write("$"); }
      else if (FilletRadius.IsDerived) { p21File.Write("*"); }
      else { FilletRadius.WriteToP21(p21File); }
      p21File.Write(",");
      if (FlangeEdgeRadius == null) { p21File.Write("$"); }
      else if (FlangeEdgeRadius.IsDerived) { p21File.Write("*"); }
      else { FlangeEdgeRadius.WriteToP21(p21File); }
      p21File.Write(",");
      if (WebEdgeRadius == null) { p21File.Write("$"); }
      else if (WebEdgeRadius.IsDerived) { p21File.Write("*"); }
      else { WebEdgeRadius.WriteToP21(p21File); }
      p21File.Write(",");
      // The two slopes are plane angle measures, unlike the surrounding lengths, but they go
      // through the same null, derived and value rule.
      if (WebSlope == null) { p21File.Write("$"); }
      else if (WebSlope.IsDerived) { p21File.Write("*"); }
      else { WebSlope.WriteToP21(p21File); }
      p21File.Write(",");
      if (FlangeSlope == null) { p21File.Write("$"); }
      else if (FlangeSlope.IsDerived) { p21File.Write("*"); }
      else { FlangeSlope.WriteToP21(p21File); }
      p21File.Write(",");
      // If only Depth, FlangeWidth, WebThickness and FlangeThickness are set, the last six slots
      // print as "$,$,$,$,$,$".
      if (CentreOfGravityInY == null) { p21File.Write("$"); }
      else if (CentreOfGravityInY.IsDerived) { p21File.Write("*"); }
      else { CentreOfGravityInY.WriteToP21(p21File); }
      // Closing the parenthesis ends the attribute list. No instance label or terminating
      // semicolon is written by this method.
      p21File.Write(")");
    }
  }
}
