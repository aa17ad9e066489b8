/*
 * Renders a feature element as a STEP entity record: the upper-cased runtime type name followed by
 * its eight inherited attributes, comma-separated in their declared order inside one pair of
 * parentheses.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcFeatureElement : IfcElement
 {
  public IfcFeatureElement() : base() { }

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
    if (this.ObjectType == null) p21File.Write("$");
    else if (this.ObjectType.IsDerived) p21File.Write("*");
    else this.ObjectType.WriteToP21(p21File);
    p21File.Write(",");
    // Placement is an entity, so it appears as a #EIN reference; with EIN 5 this field is written
    // as #5, while an unset placement gives $ and a derived one gives *.
    if (this.ObjectPlacement == null) p21File.Write("$");
    else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
    else p21File.Write("#" + this.ObjectPlacement.EIN);
    p21File.Write(",");
    if (this.Representation == null) p21File.Write("$");
    else if (this.Representation.IsDerived) p21File.Write("*");
    else p21File.Write("#" + this.Representation.EIN);
    p21File.Write(",");
    if (this.Tag == null) p21File.Write("$");
    else if (this.Tag.IsDerived) p21File.Write("*");
    else this.Tag.WriteToP21(p21File);
     // Tag closes the list, so an element whose Tag alone is null ends its record with ,$).
     p21File.Write(")");
  }
 }
}
