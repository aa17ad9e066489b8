/*
 * Turns a fastener into one STEP entity record: the runtime type name in upper case, then the
 * eight attributes it inherits, each separated by a comma, all inside parentheses.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcFastener : IfcElementComponent
 {
  public IfcFastener() : base() { }

  public override void WriteToP21(System.IO.StreamWriter p21File)
  {
    p21File.Write(this.GetType().Name.ToUpper()); p21File.Write("(");
    // Null is checked before IsDerived so that an unset attribute yields $ without dereferencing
    // it; a set but derived one yields *, and only otherwise is the value itself written.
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
     // Positions in the record must follow the declared attribute order, because STEP readers
     // match values by position; an all-null fastener gives IFCFASTENER($,$,$,$,$,$,$,$).
     p21File.Write(")");
  }
 }
}
