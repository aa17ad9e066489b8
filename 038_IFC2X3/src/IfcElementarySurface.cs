/*
 * Emits a surface record whose sole attribute is a placement reference: Position with EIN 12
 * yields IFCELEMENTARYSURFACE(#12), and a null Position yields IFCELEMENTARYSURFACE($).
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcElementarySurface : IfcSurface
 {
  [ImmediateAttribute]
  public IfcAxis2Placement3D Position;
  public IfcElementarySurface() : base() { }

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
