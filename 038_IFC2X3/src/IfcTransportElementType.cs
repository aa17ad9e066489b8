/*
 * Writes a transport element type as a STEP entity record: the upper-cased type name, then the
 * nine inherited type attributes and its own PredefinedType, ten values comma-separated inside
 * parentheses.
 */
using System;
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
 public class IfcTransportElementType : IfcElementType
 {
  /// <summary>
  /// PredefinedType is the tenth value, written after ElementType.
  /// </summary>
  [ImmediateAttribute]
  public IfcTransportElementTypeEnum PredefinedType;
  public IfcTransportElementType() : base() { }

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
    this.HasPropertySets.WriteToP21(p21File);
    p21File.Write(",");
    this.RepresentationMaps.WriteToP21(p21File);
    p21File.Write(",");
    if (this.Tag == null) p21File.Write("$");
    else if (this.Tag.IsDerived) p21File.Write("*");
    else this.Tag.WriteToP21(p21File);
    p21File.Write(",");
    if (this.ElementType == null) p21File.Write("$");
    else if (this.ElementType.IsDerived) p21File.Write("*");
    else this.ElementType.WriteToP21(p21File);
    p21File.Write(",");
    // The same null, derived, value sequence applies: a null PredefinedType gives $, a derived one
    // gives *, otherwise its own text follows.
    if (this.PredefinedType == null) p21File.Write("$");
    else if (this.PredefinedType.IsDerived) p21File.Write("*");
    else this.PredefinedType.WriteToP21(p21File);
     // With ElementType and PredefinedType both null, the record ends with ,$,$).
     p21File.Write(")");
  }
 }
}
