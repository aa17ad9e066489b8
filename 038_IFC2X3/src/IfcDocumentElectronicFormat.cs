/*
 * Writes a document format record in STEP Part 21 form: the upper-cased type name, then
 * FileExtension, MimeContentType and MimeSubtype in that fixed order between parentheses. Each
 * label becomes $ when null, * when marked derived, and otherwise writes its own text.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
   // ENTITIES
    public class IfcDocumentElectronicFormat : P21Instance
    {
        [ImmediateAttribute]
        public IfcLabel FileExtension;
        [ImmediateAttribute]
        public IfcLabel MimeContentType;
        [ImmediateAttribute]
        public IfcLabel MimeSubtype;

        public IfcDocumentElectronicFormat() { }
        /// <summary>
        /// The slots are read by position, so with only FileExtension set the output ends in ,$,$).
        /// Reordering these blocks would change what a reader takes each value to be.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (FileExtension == null)
                p21File.Write("$");
            else if (FileExtension.IsDerived)
               p21File.Write("*");
            else
                FileExtension.WriteToP21(p21File);
            p21File.Write(",");
            if (MimeContentType == null)
                p21File.Write("$");
            else if (MimeContentType.IsDerived)
               p21File.Write("*");
            else
                MimeContentType.WriteToP21(p21File);
            p21File.Write(",");
            if (MimeSubtype == null)
                p21File.Write("$");
            else if (MimeSubtype.IsDerived)
               p21File.Write("*");
            else
                MimeSubtype.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
