/*
 * Writes a plane with the same single Position reference as its base surface; because the name
 * comes from GetType, the record reads IFCPLANE(#7) for a Position with EIN 7.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcPlane : IfcElementarySurface
 {
  public IfcPlane() : base() { }

  public override void WriteToP21(System.IO.StreamWriter p21File)
  {
    p21File.Write(this.GetType().Name.ToUpper()); p21File.Write("(");
    if (this.Position == null) p21File.Write("$");
    else if (this.Position.IsDerived) p21File.Write("*");
    else p21File.Write("#" + this.Position.EIN);
     p21File.Write(")");
  }
 }
}
