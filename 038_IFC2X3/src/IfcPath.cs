/*
 * Writes a path as its upper-cased type name followed by its single attribute, the list of
 * oriented edges, which the list writer renders inside the parentheses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcPath: IfcTopologicalRepresentationItem {
    [ImmediateAttribute]
    public List<IfcOrientedEdge> EdgeList;

    public IfcPath() { }

    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      EdgeList.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
