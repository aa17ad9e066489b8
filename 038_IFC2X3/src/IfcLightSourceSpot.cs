/*
 * Writes a spot light source as a record of thirteen attributes. It extends the positional light
 * source but does not call the base writer. Instead it repeats the nine inherited slots in the
 * same order and appends Orientation, ConcentrationExponent, SpreadAngle and BeamWidthAngle.
 * Orientation, Position and LightColour are entity references written as "#" plus EIN; every other
 * slot writes inline, with "$" for unset and "*" for derived.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightSourceSpot : IFC2X3.IfcLightSourcePositional
  {
    /// <summary>
    /// The four attributes declared here come after the nine inherited ones in the record, in
    /// declaration order.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcDirection Orientation;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcReal ConcentrationExponent;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositivePlaneAngleMeasure SpreadAngle;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositivePlaneAngleMeasure BeamWidthAngle;
    /// <summary>
    /// The inherited slots are written here rather than by the base override, so a change to the
    /// positional record layout must be repeated in this method to keep both records alike. With
    /// nothing set the output is IFCLIGHTSOURCESPOT followed by thirteen "$" slots separated by
    /// twelve commas.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
      // The runtime type name is used, so this record starts with IFCLIGHTSOURCESPOT, not the base
      // class name.
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.Name == null)
      {
        p21File.Write("$");
      }
      else if (this.Name.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Name.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.LightColour == null)
      {
        p21File.Write("$");
      }
      else if (this.LightColour.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.LightColour.EIN);
      }
      p21File.Write(",");
      if (this.AmbientIntensity == null)
      {
        p21File.Write("$");
      }
      else if (this.AmbientIntensity.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.AmbientIntensity.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Intensity == null)
      {
        p21File.Write("$");
      }
      else if (this.Intensity.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Intensity.WriteToP21(p21File);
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
        p21File.Write("#" + this.Position.EIN);
      }
      p21File.Write(",");
      if (this.Radius == null)
      {
        p21File.Write("$");
      }
      else if (this.Radius.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Radius.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.ConstantAttenuation == null)
      {
        p21File.Write("$");
      }
      else if (this.ConstantAttenuation.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.ConstantAttenuation.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.DistanceAttenuation == null)
      {
        p21File.Write("$");
      }
      else if (this.DistanceAttenuation.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.DistanceAttenuation.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.QuadricAttenuation == null)
      {
        p21File.Write("$");
      }
      else if (this.QuadricAttenuation.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.QuadricAttenuation.WriteToP21(p21File);
      }
      // This comma separates QuadricAttenuation, the last inherited slot, from Orientation, the
      // first slot declared here.
      p21File.Write(",");
      if (this.Orientation == null)
      {
        p21File.Write("$");
      }
      else if (this.Orientation.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.Orientation.EIN);
      }
      p21File.Write(",");
      if (this.ConcentrationExponent == null)
      {
        p21File.Write("$");
      }
      else if (this.ConcentrationExponent.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.ConcentrationExponent.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.SpreadAngle == null)
      {
        p21File.Write("$");
      }
      else if (this.SpreadAngle.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        // The two angles are written inline through their own WriteToP21; they are not references.
        this.SpreadAngle.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.BeamWidthAngle == null)
      {
        p21File.Write("$");
      }
      else if (this.BeamWidthAngle.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.BeamWidthAngle.WriteToP21(p21File);
      }
      // The record closes after BeamWidthAngle with no trailing comma.
      p21File.Write(")");
    }
  }
}
