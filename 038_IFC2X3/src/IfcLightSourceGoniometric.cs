/*
 * Writes a goniometric light source as one record of ten attributes: the four inherited light
 * source attributes, then the six declared here. Each slot is "$" when unset, "*" when derived, or
 * otherwise the value itself. LightColour, Position and ColourAppearance are entity references
 * written as "#" plus EIN, while the measures and the enumeration write inline. The last slot
 * holds a select, and whether it is present is judged by the value it wraps rather than by the
 * select field itself.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightSourceGoniometric : IFC2X3.IfcLightSource
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcAxis2Placement3D Position;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcColourRgb ColourAppearance;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcThermodynamicTemperatureMeasure ColourTemperature;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLuminousFluxMeasure LuminousFlux;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLightEmissionSourceEnum LightEmissionSource;
    /// <summary>
    /// This is a select wrapper. WriteToP21 reads its Value, so the wrapper itself has to be set
    /// even when no choice is held.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLightDistributionDataSourceSelect LightDistributionDataSource;
    /// <summary>
    /// With nothing chosen in the select and every other attribute unset, the output is
    /// IFCLIGHTSOURCEGONIOMETRIC($,$,$,$,$,$,$,$,$,$).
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
        // Position is the first attribute declared here and follows the four inherited ones. Like
        // ColourAppearance, it is written as a reference, so EIN 12 gives #12.
        p21File.Write("#" + this.Position.EIN);
      }
      p21File.Write(",");
      if (this.ColourAppearance == null)
      {
        p21File.Write("$");
      }
      else if (this.ColourAppearance.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.ColourAppearance.EIN);
      }
      p21File.Write(",");
      if (this.ColourTemperature == null)
      {
        p21File.Write("$");
      }
      else if (this.ColourTemperature.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.ColourTemperature.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.LuminousFlux == null)
      {
        p21File.Write("$");
      }
      else if (this.LuminousFlux.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.LuminousFlux.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.LightEmissionSource == null)
      {
        p21File.Write("$");
      }
      else if (this.LightEmissionSource.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.LightEmissionSource.WriteToP21(p21File);
      }
      p21File.Write(",");
      // Null and IsDerived are tested on the wrapped Value, not on the select, so an empty select
      // writes "$" and a derived choice writes "*".
      if (this.LightDistributionDataSource.Value == null)
      {
        p21File.Write("$");
      }
      else if (this.LightDistributionDataSource.Value.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        // When a choice is present, the select writes it rather than the wrapped value being
        // written directly, so the select decides the text.
        this.LightDistributionDataSource.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
}
