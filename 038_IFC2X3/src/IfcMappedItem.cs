/*
 * Writes a mapped item as a record of two entity references, MappingSource then MappingTarget.
 * Each is written as "#" plus its EIN, "$" when unset or "*" when derived.
 */
using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcMappedItem : IFC2X3.IfcRepresentationItem
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcRepresentationMap MappingSource;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcCartesianTransformationOperator MappingTarget;
    /// <summary>
    /// No inherited attributes are written before the two references, so the record has exactly two
    /// slots; EINs 4 and 7 give IFCMAPPEDITEM(#4,#7).
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.MappingSource == null)
      {
        p21File.Write("$");
      }
      else if (this.MappingSource.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.MappingSource.EIN);
      }
      p21File.Write(",");
      if (this.MappingTarget == null)
      {
        p21File.Write("$");
      }
      else if (this.MappingTarget.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.MappingTarget.EIN);
      }
      p21File.Write(")");
    }
  }
}
