/*
 * Describes a U-shaped profile by eight dimensions and writes it as eleven positional Part 21
 * slots: the inherited ProfileType, ProfileName and Position, then Depth through
 * CentreOfGravityInX in declaration order. Position is written as a "#" reference and the rest as
 * values through their own writers. Null slots print "$" and derived ones print "*".
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcUShapeProfileDef: IfcParameterizedProfileDef {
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
    public IfcPositiveLengthMeasure EdgeRadius;
    [ImmediateAttribute]
    public IfcPlaneAngleMeasure FlangeSlope;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure CentreOfGravityInX;

    public IfcUShapeProfileDef() { }

    /// <summary>
    /// Emits the upper-cased runtime type name and the attribute list in parentheses. It writes no
    /// instance label or terminating semicolon.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      // Each comma after a slot is written unconditionally, so there are always ten commas for the
      // eleven slots, whichever values are set.
      if (ProfileType == null) { p21File.Write("$"); }
      else if (ProfileType.IsDerived) { p21File.Write("*"); }
      else { ProfileType.WriteToP21(p21File); }
      p21File.Write(",");
      if (ProfileName == null) { p21File.Write("$"); }
      else if (ProfileName.IsDerived) { p21File.Write("*"); }
      else { ProfileName.WriteToP21(p21File); }
      p21File.Write(",");
      // As an entity, Position is written as a reference; for example, an EIN of 5 becomes "#5".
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
      if (EdgeRadius == null) { p21File.Write("$"); }
      else if (EdgeRadius.IsDerived) { p21File.Write("*"); }
      else { EdgeRadius.WriteToP21(p21File); }
      p21File.Write(",");
      // FlangeSlope is the only angle among the length measures, and its slot sits between
      // EdgeRadius and CentreOfGravityInX.
      if (FlangeSlope == null) { p21File.Write("$"); }
      else if (FlangeSlope.IsDerived) { p21File.Write("*"); }
      else { FlangeSlope.WriteToP21(p21File); }
      p21File.Write(",");
      // If FilletRadius, EdgeRadius, FlangeSlope and CentreOfGravityInX are all null, the record
      // ends with ",$,$,$,$)".
      if (CentreOfGravityInX == null) { p21File.Write("$"); }
      else if (CentreOfGravityInX.IsDerived) { p21File.Write("*"); }
      else { CentreOfGravityInX.WriteToP21(p21File); }
      p21File.Write(")");
    }
  }
}
