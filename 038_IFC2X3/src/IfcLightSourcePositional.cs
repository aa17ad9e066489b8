/*
 * Writes a positional light source as a record of nine attributes: the four inherited light source
 * attributes, then Position, Radius and the three attenuation factors. Position and LightColour
 * are entity references written as "#" plus EIN. Every other slot is an inline value, written as
 * "$" when unset or "*" when derived. IfcLightSourceSpot extends this class, overrides WriteToP21
 * and writes all nine slots again before its own.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightSourcePositional : IFC2X3.IfcLightSource
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcCartesianPoint Position;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPositiveLengthMeasure Radius;
    /// <summary>
    /// Three attenuation factors follow Radius in the record, in the order constant, distance,
    /// quadric; WriteToP21 keeps that order.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcReal ConstantAttenuation;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcReal DistanceAttenuation;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcReal QuadricAttenuation;
    /// <summary>
    /// With nothing set the output is IFCLIGHTSOURCEPOSITIONAL($,$,$,$,$,$,$,$,$), nine slots.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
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
        // Position is a point instance, so only its reference goes into the record; EIN 3 gives
        // #3.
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
      // An unset factor writes "$", which differs from a factor set to zero, since zero would be
      // written as its own value.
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
      p21File.Write(")");
    }
  }
}
