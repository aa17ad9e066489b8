/*
 * Describes a rectangle profile by its X and Y dimensions. It writes them after the three
 * inherited profile attributes, ProfileType, ProfileName and Position, giving five positional
 * slots in all.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcRectangleProfileDef: IfcParameterizedProfileDef {
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure XDim;
    [ImmediateAttribute]
    public IfcPositiveLengthMeasure YDim;

    public IfcRectangleProfileDef() { }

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
      // Position is an entity and is written as a reference. For example, a null ProfileName and a
      // Position with EIN 12 yield "IFCRECTANGLEPROFILEDEF(<type>,$,#12,<x>,<y>)", with the value
      // slots filled by their own writers.
      if (Position == null) { p21File.Write("$"); }
      else if (Position.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + Position.EIN); }
      p21File.Write(",");
      if (XDim == null) { p21File.Write("$"); }
      else if (XDim.IsDerived) { p21File.Write("*"); }
      else { XDim.WriteToP21(p21File); }
      p21File.Write(",");
      if (YDim == null) { p21File.Write("$"); }
      else if (YDim.IsDerived) { p21File.Write("*"); }
      else { YDim.WriteToP21(p21File); }
      p21File.Write(")");
    }
  }
}
