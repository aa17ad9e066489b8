/*
 * Serializes an L-shaped profile definition as one entity record: the upper-cased class name, then
 * each attribute inside parentheses in a fixed order, separated by commas. The three inherited
 * profile attributes come first, followed by the eight measures declared here. Each attribute is
 * written in one of three ways: "$" when unset, "*" when flagged as derived, or otherwise its own
 * text. Only Position is written as a "#" reference to another instance; the measures write their
 * values inline.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLShapeProfileDef : IfcParameterizedProfileDef
  {
    /// <summary>
    /// Eight immediate attributes follow. WriteToP21 emits them after the inherited ones in this
    /// same order, so reordering the fields or the writer changes the record layout.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure Depth;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure Width;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure Thickness;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure FilletRadius;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure EdgeRadius;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPlaneAngleMeasure LegSlope;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure CentreOfGravityInX;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure CentreOfGravityInY;
    /// <summary>
    /// Writes the record with no trailing semicolon or line break. With every attribute unset the
    /// output is IFCLSHAPEPROFILEDEF($,$,$,$,$,$,$,$,$,$,$): eleven slots and ten commas.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
      // Uses the runtime type name, so the keyword is the class name in upper case;
      // IfcLShapeProfileDef becomes IFCLSHAPEPROFILEDEF.
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      // Null is checked before IsDerived, so an unset attribute is always written as "$" and
      // IsDerived is only read on a present value.
      if (this.ProfileType == null)
      {
        p21File.Write("$");
      }
      else if (this.ProfileType.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.ProfileType.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.ProfileName == null)
      {
        p21File.Write("$");
      }
      else if (this.ProfileName.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.ProfileName.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Position == null)
      {
        p21File.Write("$");
      }
      else if (this.Position.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        // Position is an entity, so the record holds a reference instead of its contents: "#"
        // followed by its EIN, so EIN 17 gives #17.
        p21File.Write("#" + this.Position.EIN);
      }
      p21File.Write(",");
      if (this.Depth == null)
      {
        p21File.Write("$");
      }
      else if (this.Depth.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        // Measure values render themselves inline in this record through their own WriteToP21.
        this.Depth.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Width == null)
      {
        p21File.Write("$");
      }
      else if (this.Width.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Width.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Thickness == null)
      {
        p21File.Write("$");
      }
      else if (this.Thickness.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Thickness.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.FilletRadius == null)
      {
        p21File.Write("$");
      }
      else if (this.FilletRadius.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.FilletRadius.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.EdgeRadius == null)
      {
        p21File.Write("$");
      }
      else if (this.EdgeRadius.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.EdgeRadius.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.LegSlope == null)
      {
        p21File.Write("$");
      }
      else if (this.LegSlope.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.LegSlope.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.CentreOfGravityInX == null)
      {
        p21File.Write("$");
      }
      else if (this.CentreOfGravityInX.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.CentreOfGravityInX.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.CentreOfGravityInY == null)
      {
        p21File.Write("$");
      }
      else if (this.CentreOfGravityInY.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.CentreOfGravityInY.WriteToP21(p21File);
      }
      // Closing parenthesis after the last attribute; no comma follows CentreOfGravityInY.
      p21File.Write(")");
    }
  }
}
