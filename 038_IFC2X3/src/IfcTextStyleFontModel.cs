/*
 * Describes a text font by family, style, variant, weight and size, and writes it as a six-value
 * Part 21 record: the inherited Name first, then these five in field order. The family list goes
 * through the list's own WriteToP21, and FontSize goes through its wrapper. The remaining values
 * use the shared rule of $ for null, * for derived, and otherwise the value's own output.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcTextStyleFontModel : IfcPreDefinedTextFont
    {
        [ImmediateAttribute]
        public List<IfcTextFontName> FontFamily;

        [ImmediateAttribute]
        public IfcFontStyle FontStyle;

        [ImmediateAttribute]
        public IfcFontVariant FontVariant;

        [ImmediateAttribute]
        public IfcFontWeight FontWeight;

        [ImmediateAttribute]
        public IfcSizeSelect FontSize;

        public IfcTextStyleFontModel() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            // FontFamily fills the second slot without the $ or * checks; how its members are
            // written is decided by the list writer.
            FontFamily.WriteToP21(p21File);
            p21File.Write(",");
            if (FontStyle == null)
                p21File.Write("$");
            else if (FontStyle.IsDerived)
                p21File.Write("*");
            else
                FontStyle.WriteToP21(p21File);
            p21File.Write(",");
            if (FontVariant == null)
                p21File.Write("$");
            else if (FontVariant.IsDerived)
                p21File.Write("*");
            else
                FontVariant.WriteToP21(p21File);
            p21File.Write(",");
            if (FontWeight == null)
                p21File.Write("$");
            else if (FontWeight.IsDerived)
                p21File.Write("*");
            else
                FontWeight.WriteToP21(p21File);
            p21File.Write(",");
            // FontSize is a wrapper: the null and derived tests read its Value, while the output
            // is produced by the wrapper's own WriteToP21.
            if (FontSize.Value == null)
                p21File.Write("$");
            else if (FontSize.Value.IsDerived)
                p21File.Write("*");
            else
                FontSize.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
