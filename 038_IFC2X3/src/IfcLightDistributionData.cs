/*
 * Writes a light distribution data entity as a record of three attributes. The main plane angle is
 * written as "$", "*" or inline, followed by two lists that are handed straight to the list writer
 * from EbInstanceModel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightDistributionData : EbInstanceModel.P21Instance
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcPlaneAngleMeasure MainPlaneAngle;
    [EbInstanceModel.Immediate()]
    public List<IFC2X3.IfcPlaneAngleMeasure> SecondaryPlaneAngle;
    [EbInstanceModel.Immediate()]
    public List<IFC2X3.IfcLuminousIntensityDistributionMeasure> LuminousIntensity;
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.MainPlaneAngle == null)
      {
        p21File.Write("$");
      }
      else if (this.MainPlaneAngle.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.MainPlaneAngle.WriteToP21(p21File);
      }
      p21File.Write(",");
      // The two lists sit in separate slots; the commas between them are written here, not by the
      // list writer.
      this.SecondaryPlaneAngle.WriteToP21(p21File);
      p21File.Write(",");
      this.LuminousIntensity.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
