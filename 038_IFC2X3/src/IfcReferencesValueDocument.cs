/*
 * Writes a document-reference record in Part 21 form: the upper-cased runtime type name and four
 * attributes in parentheses. The referencing values list is handed to the list writer.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcReferencesValueDocument : EbInstanceModel.P21Instance {
        [EbInstanceModel.ImmediateAttribute] public IfcDocumentSelect ReferencedDocument;
        [EbInstanceModel.ImmediateAttribute] public List<IfcAppliedValue> ReferencingValues;
        [EbInstanceModel.ImmediateAttribute] public IfcLabel Name;
        [EbInstanceModel.ImmediateAttribute] public IfcText Description;

        public IfcReferencesValueDocument() { }

        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // ReferencedDocument is tested through its wrapped Value, so a wrapper holding nothing
            // writes $.
            if (ReferencedDocument.Value == null)
                p21File.Write("$");
            else if (ReferencedDocument.Value.IsDerived)
                p21File.Write("*");
            else
                ReferencedDocument.WriteToP21(p21File);
            p21File.Write(",");
            // The referencing values list is written whole in second position, with no $ or * test
            // in this method.
            ReferencingValues.WriteToP21(p21File);
            p21File.Write(",");
            // Name and Description follow the list. If both are unset, the record ends ,$,$).
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
                p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
