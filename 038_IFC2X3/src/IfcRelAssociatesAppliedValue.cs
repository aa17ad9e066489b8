/*
 * Writes an applied-value association as a six-field Part 21 record: the five inherited
 * association fields, then RelatingAppliedValue. Each single-valued field is written as $ when
 * null, as * when IsDerived is set, and otherwise inline or as a #EIN reference. The list of
 * related objects writes itself.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssociatesAppliedValue : IfcRelAssociates {

    [ImmediateAttribute]
    public IfcAppliedValue RelatingAppliedValue;

    public IfcRelAssociatesAppliedValue () {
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
            // The applied value is not written inline; the field points to that object's own
            // record through # and its EIN.
            if (RelatingAppliedValue == null) p21File.Write("$");
            else if (RelatingAppliedValue.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingAppliedValue.EIN);
            p21File.Write(")");
        }
  }
}
