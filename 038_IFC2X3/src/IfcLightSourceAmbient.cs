/*
 * Writes an ambient light source as a record holding only the four attributes it inherits: Name,
 * LightColour, AmbientIntensity and Intensity, in that order. It declares no fields of its own, so
 * the record is exactly the shared light source prefix, for example IFCLIGHTSOURCEAMBIENT($,$,$,$)
 * when nothing is set.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightSourceAmbient : IFC2X3.IfcLightSource
  {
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
        // LightColour is an entity and is written as a "#" reference by EIN; the other three
        // attributes write their values inline.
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
      p21File.Write(")");
    }
  }
}
