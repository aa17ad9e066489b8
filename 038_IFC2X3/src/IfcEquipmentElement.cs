/*
 * Produces an equipment element as a STEP entity record: the upper-cased runtime type name, then
 * its eight inherited attributes in declared order, comma-separated inside parentheses. No
 * instance label or line terminator is written here.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcEquipmentElement : IfcElement
 {
  public IfcEquipmentElement() : base() { }

  public override void WriteToP21(System.IO.StreamWriter p21File)
  {
    p21File.Write(this.GetType().Name.ToUpper()); p21File.Write("(");
    if (this.GlobalId == null) p21File.Write("$");
    else if (this.GlobalId.IsDerived) p21File.Write("*");
    else this.GlobalId.WriteToP21(p21File);
    p21File.Write(",");
    // OwnerHistory, ObjectPlacement and Representation hold other entity instances, so each is
    // written as a reference such as #42 built from its EIN. GlobalId, Name, Description,
    // ObjectType and Tag write their own value text instead.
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
     // The closing parenthesis follows Tag, so a record with every field null comes out as
     // IFCEQUIPMENTELEMENT($,$,$,$,$,$,$,$).
     p21File.Write(")");
  }
 }
}
