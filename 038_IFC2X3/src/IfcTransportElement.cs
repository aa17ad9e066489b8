/*
 * Serializes a transport element as a STEP entity record: the upper-cased runtime type name, then
 * the eight attributes inherited from its base element followed by its own three, for eleven
 * comma-separated values inside parentheses.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcTransportElement : IfcElement
 {
  /// <summary>
  /// OperationType is the ninth value in the record, written after Tag.
  /// </summary>
  [ImmediateAttribute]
  public IfcTransportElementTypeEnum OperationType;
  /// <summary>
  /// CapacityByWeight is the tenth value and is written as its own value text, not as a reference.
  /// </summary>
  [ImmediateAttribute]
  public IfcMassMeasure CapacityByWeight;
  /// <summary>
  /// CapacityByNumber is the eleventh and last value before the closing parenthesis.
  /// </summary>
  [ImmediateAttribute]
  public IfcCountMeasure CapacityByNumber;
  public IfcTransportElement() : base() { }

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
    p21File.Write(",");
    // The three own attributes use the same null, derived, value sequence as the inherited ones;
    // with OperationType set and both capacities null, the record ends in ,$,$).
    if (this.OperationType == null) p21File.Write("$");
    else if (this.OperationType.IsDerived) p21File.Write("*");
    else this.OperationType.WriteToP21(p21File);
    p21File.Write(",");
    if (this.CapacityByWeight == null) p21File.Write("$");
    else if (this.CapacityByWeight.IsDerived) p21File.Write("*");
    else this.CapacityByWeight.WriteToP21(p21File);
    p21File.Write(",");
    if (this.CapacityByNumber == null) p21File.Write("$");
    else if (this.CapacityByNumber.IsDerived) p21File.Write("*");
    else this.CapacityByNumber.WriteToP21(p21File);
     // Adding an attribute to this class means adding a comma and its write step here in declared
     // position, or every later value shifts by one place.
     p21File.Write(")");
  }
 }
}
