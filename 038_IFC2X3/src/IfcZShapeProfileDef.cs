/*
 * Describes a Z-shaped profile by six length dimensions and writes it as nine positional Part 21
 * slots: the inherited ProfileType, ProfileName and Position, then Depth, FlangeWidth,
 * WebThickness, FlangeThickness, FilletRadius and EdgeRadius. A slot prints "$" when null and "*"
 * when derived. Position is written as a "#" reference, and any other set slot is written by the
 * value's own writer.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcZShapeProfileDef: IfcParameterizedProfileDef {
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

    public IfcZShapeProfileDef() { }

    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      // For a derived ProfileType the writer prints "*" and does not call the value's own writer,
      // so derived values never reach it.
      if (ProfileType == null) { p21File.Write("$"); }
      else if (ProfileType.IsDerived) { p21File.Write("*"); }
      else { ProfileType.WriteToP21(p21File); }
      p21File.Write(",");
      if (ProfileName == null) { p21File.Write("$"); }
      else if (ProfileName.IsDerived) { p21File.Write("*"); }
      else { ProfileName.WriteToP21(p21File); }
      p21File.Write(",");
      // Position is the only slot written as a reference rather than as a value.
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
      // With Depth and the flange and web measures set but both radii null, the record ends with
      // ",$,$)".
      if (EdgeRadius == null) { p21File.Write("$"); }
      else if (EdgeRadius.IsDerived) { p21File.Write("*"); }
      else { EdgeRadius.WriteToP21(p21File); }
      // The closing parenthesis completes nine slots separated by eight commas.
      p21File.Write(")");
    }
  }
}
