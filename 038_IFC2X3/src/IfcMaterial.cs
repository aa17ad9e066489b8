/*
 * Writes a material as a record with the single attribute Name; the two inverse lists are kept on
 * the object but are not part of its record.
 */
using System;
using System.Collections.Generic;
using System.IO;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcMaterial : EbInstanceModel.P21Instance
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLabel Name;
    /// <summary>
    /// This list is marked Inverse and never read by WriteToP21, so filling it does not change the
    /// written record.
    /// </summary>
    [EbInstanceModel.Inverse()]
    public List<IFC2X3.IfcMaterialDefinitionRepresentation> HasRepresentation;
    [EbInstanceModel.Inverse()]
    public List<IFC2X3.IfcMaterialClassificationRelationship> ClassifiedAs;
    public override void WriteToP21(StreamWriter p21File)
    {
      p21File.Write(this.GetType().Name.ToUpper());
      p21File.Write("(");
      if (this.Name == null)
      {
        p21File.Write("$");
      }
      else if (this.Name.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Name.WriteToP21(p21File);
      }
      p21File.Write(")");
    }
  }
}
