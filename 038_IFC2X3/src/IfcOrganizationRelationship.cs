/*
 * Links one relating organization to a list of related organizations. It writes Name, Description,
 * the relating organization and then the related list, in that order, as a positional Part 21
 * record.
 */
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
namespace IFC2X3 {
  public class IfcOrganizationRelationship: P21Instance {
    [ImmediateAttribute]
    public IfcLabel Name;
    [ImmediateAttribute]
    public IfcText Description;
    [ImmediateAttribute]
    public IfcOrganization RelatingOrganization;
    [ImmediateAttribute]
    public List<IfcOrganization> RelatedOrganizations;

    public IfcOrganizationRelationship() { }

    public override void WriteToP21(StreamWriter p21File) {
      p21File.Write((this.GetType().Name).ToUpper());
      p21File.Write("(");
      if (Name == null) { p21File.Write("$"); }
      else if (Name.IsDerived) { p21File.Write("*"); }
      else { Name.WriteToP21(p21File); }
      p21File.Write(",");
      if (Description == null) { p21File.Write("$"); }
      else if (Description.IsDerived) { p21File.Write("*"); }
      else { Description.WriteToP21(p21File); }
      p21File.Write(",");
      // RelatingOrganization is an entity, so its value is not written inline; the writer emits
      // "#" plus its EIN, and an EIN of 7 gives "#7". Null still gives "$".
      if (RelatingOrganization == null) { p21File.Write("$"); }
      else if (RelatingOrganization.IsDerived) { p21File.Write("*"); }
      else { p21File.Write("#" + RelatingOrganization.EIN); }
      p21File.Write(",");
      // The related list goes straight to the list writer, without the null and derived checks
      // applied to the scalar slots.
      RelatedOrganizations.WriteToP21(p21File);
      p21File.Write(")");
    }
  }
}
