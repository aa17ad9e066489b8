/*
 * Holds an organization record and writes it as a Part 21 attribute list: the upper-cased class
 * name, then the five immediate attributes in declaration order, separated by commas inside
 * parentheses. A null scalar prints "$", a derived one prints "*", and any other scalar is written
 * by the value's own writer. The two lists are passed to a list writer. The three inverse lists
 * are held on the object but are not written here.
 */
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcOrganization: P21Instance {
    [ImmediateAttribute]
    public IfcIdentifier Id;
    [ImmediateAttribute]
    public IfcLabel Name;
    [ImmediateAttribute]
    public IfcText Description;
    [ImmediateAttribute]
    public List<IfcActorRole> Roles;
    [ImmediateAttribute]
    public List<IfcAddress> Addresses;
    [InverseAttribute]
    public List<IfcOrganizationRelationship> IsRelatedBy;
    [InverseAttribute]
    public List<IfcOrganizationRelationship> Relates;
    [InverseAttribute]
    public List<IfcPersonAndOrganization> Engages;

    public IfcOrganization() { }

    /// <summary>
    /// Only immediate attributes take part, so IsRelatedBy, Relates and Engages can change without
    /// affecting the output.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File) {
      // IfcOrganization becomes IFCORGANIZATION. GetType() reads the runtime type, so a subclass
      // that does not override this method is written under its own name.
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      if (Id == null) { p21File.Write("$"); }
      else if (Id.IsDerived) { p21File.Write("*"); }
      else { Id.WriteToP21(p21File); }
      p21File.Write(",");
      if (Name == null) { p21File.Write("$"); }
      else if (Name.IsDerived) { p21File.Write("*"); }
      else { Name.WriteToP21(p21File); }
      p21File.Write(",");
      if (Description == null) { p21File.Write("$"); }
      else if (Description.IsDerived) { p21File.Write("*"); }
      else { Description.WriteToP21(p21File); }
      p21File.Write(",");
      Roles.WriteToP21(p21File);
      p21File.Write(",");
      Addresses.WriteToP21(p21File);
      p21File.Write(")");
    }

    /// <summary>
    /// Assigning a string to Name needs an implicit conversion from string to IfcLabel. Id and
    /// Description stay null and print as "$".
    /// </summary>
    public IfcOrganization(string name) {
      Name = name;
    }
  }
}
