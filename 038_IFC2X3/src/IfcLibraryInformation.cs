/*
 * Writes a library information entity as one record: the upper-cased class name and five
 * attributes in parentheses. Name and Version write their own text, while Publisher and
 * VersionDate become "#" references to other instances. The LibraryReference list is passed to the
 * list writer brought in from EbInstanceModel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

// ReSharper disable once CheckNamespace
namespace IFC2X3
{
  public class IfcLibraryInformation : EbInstanceModel.P21Instance
  {
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLabel Name;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcLabel Version;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcOrganization Publisher;
    [EbInstanceModel.Immediate()]
    public IFC2X3.IfcCalendarDate VersionDate;
    /// <summary>
    /// Unlike the single-valued attributes, the list gets no "$" or "*" branch in WriteToP21; its
    /// text comes entirely from the list writer.
    /// </summary>
    [EbInstanceModel.Immediate()]
    public List<IFC2X3.IfcLibraryReference> LibraryReference;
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
      p21File.Write(",");
      if (this.Version == null)
      {
        p21File.Write("$");
      }
      else if (this.Version.IsDerived)
      {
        p21File.Write("*");
      }
      else
      {
        this.Version.WriteToP21(p21File);
      }
      p21File.Write(",");
      if (this.Publisher == null)
      {
        p21File.Write("$");
      }
      else if (this.Publisher.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        // Publisher is written as a reference, so EIN 5 gives #5; the record stores only the
        // instance number, not the organization's contents.
        p21File.Write("#" + this.Publisher.EIN);
      }
      p21File.Write(",");
      if (this.VersionDate == null)
      {
        p21File.Write("$");
      }
      else if (this.VersionDate.IsDerived) 
      {
        p21File.Write("*");
      }
      else
      {
        p21File.Write("#" + this.VersionDate.EIN);
      }
      p21File.Write(",");
      // The comma before this slot and the closing parenthesis after it are written here, not by
      // the list writer.
      this.LibraryReference.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
