/*
 * Describes a trapezium profile by its bottom width, top width, height and top offset. These are
 * written after the three inherited profile attributes, giving seven positional Part 21 slots.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcTrapeziumProfileDef: IfcParameterizedProfileDef {
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure BottomXDim;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure TopXDim;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure YDim;
    [ImmediateAttribute]
    public IfcLengthMeasure TopXOffset;

    public IfcTrapeziumProfileDef() { }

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
      // Position is the only slot written as "#" plus its EIN rather than inline.
      if (Position == null) { p21File.Write("$"); }
      else if (Position.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + Position.EIN); }
      p21File.Write(",");
      if (BottomXDim == null) { p21File.Write("$"); }
      else if (BottomXDim.IsDerived) { p21File.Write("*"); }
      else { BottomXDim.WriteToP21(p21File); }
      p21File.Write(",");
      if (TopXDim == null) { p21File.Write("$"); }
      else if (TopXDim.IsDerived) { p21File.Write("*"); }
      else { TopXDim.WriteToP21(p21File); }
      p21File.Write(",");
      if (YDim == null) { p21File.Write("$"); }
      else if (YDim.IsDerived) { p21File.Write("*"); }
      else { YDim.WriteToP21(p21File); }
      p21File.Write(",");
      // TopXOffset is typed as a length measure, not the positive length measure used by the other
      // three dimensions, but it is written by the same null, derived and value rule.
      if (TopXOffset == null) { p21File.Write("$"); }
      else if (TopXOffset.IsDerived) { p21File.Write("*"); }
      else { TopXOffset.WriteToP21(p21File); }
      // With every attribute null, the output is "IFCTRAPEZIUMPROFILEDEF($,$,$,$,$,$,$)": seven
      // "$" for the three inherited slots and the four own slots.
      p21File.Write(")");
    }
  }
}
