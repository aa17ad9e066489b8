/*
 * Serializes an element quantity set as one STEP physical-file entity record: the upper-cased
 * runtime type name, then four inherited attributes and its own two, comma-separated in declared
 * order inside parentheses.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcElementQuantity : IfcPropertySetDefinition
 {
  [ImmediateAttribute]
  public IfcLabel MethodOfMeasurement;
  [ImmediateAttribute]
  public List<IfcPhysicalQuantity> Quantities;
  public IfcElementQuantity() : base() { }

  public override void WriteToP21(System.IO.StreamWriter p21File)
  {
    p21File.Write(this.GetType().Name.ToUpper()); p21File.Write("(");
    // Each optional attribute follows one pattern: null gives $, a derived value gives *,
    // otherwise the value writes its own text; null is tested first because IsDerived is read
    // through the reference.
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
    if (this.MethodOfMeasurement == null) p21File.Write("$");
    else if (this.MethodOfMeasurement.IsDerived) p21File.Write("*");
    else this.MethodOfMeasurement.WriteToP21(p21File);
    p21File.Write(",");
    // The quantity list writes its whole aggregate through its own WriteToP21; only the separating
    // commas come from this method.
    this.Quantities.WriteToP21(p21File);
     p21File.Write(")");
  }
 }
}
