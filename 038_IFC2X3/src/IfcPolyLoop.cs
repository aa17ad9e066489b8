/*
 * Writes a poly loop as a record with one attribute, the list of polygon points, which is emitted
 * inside the parentheses by the EbInstanceModel list writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcPolyLoop : IFC2X3.IfcLoop
  {
    [EbInstanceModel.Immediate()]
    public List<IFC2X3.IfcCartesianPoint> Polygon;
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      this.Polygon.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
