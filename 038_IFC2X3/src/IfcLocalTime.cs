/*
 * Writes a local time entity as a record of five attributes, in this order: hour, minute and
 * second components, the zone offset and the daylight saving offset. The three time components and
 * the daylight saving offset are simple values written inline. Zone is a separate instance written
 * as a "#" reference by EIN.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLocalTime : EbInstanceModel.P21Instance
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcHourInDay HourComponent;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcMinuteInHour MinuteComponent;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcSecondInMinute SecondComponent;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcCoordinatedUniversalTimeOffset Zone;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcDaylightSavingHour DaylightSavingOffset;
    /// <summary>
    /// Each slot is "$" when unset and "*" when derived. With only the hour set, for example, the
    /// hour's own text fills the first slot and the other four read $, giving IFCLOCALTIME followed
    /// by that value and four "$" slots.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.HourComponent == null)
      {
        p21File.Write("$");
      }
      else if (this.HourComponent.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.HourComponent.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.MinuteComponent == null)
      {
        p21File.Write("$");
      }
      else if (this.MinuteComponent.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.MinuteComponent.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.SecondComponent == null)
      {
        p21File.Write("$");
      }
      else if (this.SecondComponent.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.SecondComponent.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Zone == null)
      {
        p21File.Write("$");
      }
      else if (this.Zone.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        // A zone with EIN 8, for example, writes #8 rather than its own contents.
        p21File.Write("#" + this.Zone.EIN);
      }
      p21File.Write(",");
      if (this.DaylightSavingOffset == null)
      {
        p21File.Write("$");
      }
      else if (this.DaylightSavingOffset.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.DaylightSavingOffset.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
}
