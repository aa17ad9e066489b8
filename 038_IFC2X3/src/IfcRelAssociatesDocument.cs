/*
 * Writes a document association as a six-field Part 21 record that ends with RelatingDocument, a
 * select value. The five inherited fields are repeated from the association base. The select is
 * checked through its Value for $ and *, and written through the wrapper.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssociatesDocument : IfcRelAssociates {

    [ImmediateAttribute]
    public IfcDocumentSelect RelatingDocument;

    public IfcRelAssociatesDocument () {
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
            // When Value is null the field is $, and when Value.IsDerived is set it is *. Only
            // otherwise does RelatingDocument's own WriteToP21 run.
            if (RelatingDocument.Value == null) p21File.Write("$");
            else if (RelatingDocument.Value.IsDerived) p21File.Write("*");
            else RelatingDocument.WriteToP21(p21File);
            p21File.Write(")");
        }
  }
}
