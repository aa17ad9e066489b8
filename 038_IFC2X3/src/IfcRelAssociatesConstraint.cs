/*
 * Writes a constraint association as a seven-field Part 21 record: the five inherited association
 * fields, then Intent, then RelatingConstraint. Intent is a label that writes its own text inline,
 * while RelatingConstraint is an entity written as a #EIN reference, so the two added fields are
 * output in different ways.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssociatesConstraint : IfcRelAssociates {

    [ImmediateAttribute]
    public IfcLabel Intent;

    [ImmediateAttribute]
    public IfcConstraint RelatingConstraint;

    public IfcRelAssociatesConstraint () {
    }

    public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write( "(");
            if (GlobalId == null) p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write( ",");
            if (OwnerHistory == null) p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
          p21File.Write( ",");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write( ",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write( ",");
            RelatedObjects.WriteToP21(p21File);
            p21File.Write( ",");
            // Intent must stay before RelatingConstraint. Swapping these two blocks would put both
            // values in the wrong positions for a reader that matches fields by position.
            if (Intent == null) p21File.Write("$");
            else if (Intent.IsDerived) p21File.Write("*");
            else Intent.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatingConstraint == null) p21File.Write("$");
            else if (RelatingConstraint.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingConstraint.EIN);
            p21File.Write(")");
        }
  }
}
