/*
 * Outputs a fastener type as a STEP entity record with nine attributes: the upper-cased type name,
 * then the inherited object and type attributes in declared order, comma-separated inside
 * parentheses.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcFastenerType : IfcElementComponentType
 {
  public IfcFastenerType() : base() { }

  public override void WriteToP21(System.IO.StreamWriter p21File)
  {
    p21File.Write(this.GetType().Name.ToUpper()); p21File.Write("(");
    if (this.GlobalId == null) p21File.Write("$");
    else if (this.GlobalId.IsDerived) p21File.Write("*");
    else this.GlobalId.WriteToP21(p21File);
    p21File.Write(",");
    if (this.OwnerHistory == null) p21File.Write("$");
    else if (this.OwnerHistory.IsDerived) p21File.Write("*");
    else p21File.Write("#" + this.OwnerHistory.EIN);
    p21File.Write(",");
    if (this.Name == null) p21File.Write("$");
    else if (this.Name.IsDerived) p21File.Write("*");
    else this.Name.WriteToP21(p21File);
    p21File.Write(",");
    if (this.Description == null) p21File.Write("$");
    else if (this.Description.IsDerived) p21File.Write("*");
    else this.Description.WriteToP21(p21File);
    p21File.Write(",");
    if (this.ApplicableOccurrence == null) p21File.Write("$");
    else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*");
    else this.ApplicableOccurrence.WriteToP21(p21File);
    p21File.Write(",");
    // HasPropertySets and RepresentationMaps are aggregates written whole by their own WriteToP21
    // calls, so this method adds only the commas around them.
    this.HasPropertySets.WriteToP21(p21File);
    p21File.Write(",");
    this.RepresentationMaps.WriteToP21(p21File);
    p21File.Write(",");
    if (this.Tag == null) p21File.Write("$");
    else if (this.Tag.IsDerived) p21File.Write("*");
    else this.Tag.WriteToP21(p21File);
    p21File.Write(",");
    // ElementType is the final attribute; with only it unset, the record ends in ,$) and with it
    // derived, in ,*).
    if (this.ElementType == null) p21File.Write("$");
    else if (this.ElementType.IsDerived) p21File.Write("*");
    else this.ElementType.WriteToP21(p21File);
     p21File.Write(")");
  }
 }
}
