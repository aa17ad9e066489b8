/*
 * Writes a light intensity distribution entity as a record of two attributes: the distribution
 * curve enumeration and the list of distribution data entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLightIntensityDistribution : EbInstanceModel.P21Instance
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLightDistributionCurveEnum LightDistributionCurve;
    [EbInstanceModel.Immediate()]
    public List<IFC2X3.IfcLightDistributionData> DistributionData;
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.LightDistributionCurve == null)
      {
        p21File.Write("$");
      }
      else if (this.LightDistributionCurve.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        // The enumeration value writes its own text inline rather than as a "#" reference.
        this.LightDistributionCurve.WriteToP21(p21File);
      }
      p21File.Write(",");
      // The list is written by the EbInstanceModel list writer, with no "$" or "*" check of its
      // own here.
      this.DistributionData.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
