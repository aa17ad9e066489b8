/*
 * Writes a directional light source as a record of five slots: the four inherited light source
 * attributes followed by Orientation. Only LightColour and Orientation are entity references,
 * written as "#" plus EIN; the rest are inline values.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightSourceDirectional : IFC2X3.IfcLightSource
  {
    /// <summary>
    /// Orientation is appended last in WriteToP21, after Intensity, matching its place after the
    /// inherited attributes.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcDirection Orientation;
    /// <summary>
    /// With nothing set the output is IFCLIGHTSOURCEDIRECTIONAL($,$,$,$,$).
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
        // An Orientation with EIN 9, for example, is written as #9.
        p21File.Write("#" + this.Orientation.EIN);
      }
      // No comma follows the fifth slot.
      p21File.Write(")");
    }
  }
}
