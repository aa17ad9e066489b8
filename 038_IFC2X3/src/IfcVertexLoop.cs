/*
 * Writes a vertex loop as a record with one attribute, the loop vertex. The vertex is written as a
 * "#" reference by EIN, "$" when unset or "*" when derived; EIN 2 gives IFCVERTEXLOOP(#2).
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcVertexLoop : IFC2X3.IfcLoop
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcVertex LoopVertex;
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.LoopVertex == null)
      {
        p21File.Write("$");
      }
      else if (this.LoopVertex.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.LoopVertex.EIN);
      }
      p21File.Write(")");
    }
  }
}
