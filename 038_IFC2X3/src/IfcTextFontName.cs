using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTextFontName = STRING: written as the bare value, and as
    /// IFCTEXTFONTNAME(value) where a select holds it.
    /// </summary>
    public class IfcTextFontName : STRING
    {
        public IfcTextFontName() { }
        public IfcTextFontName(string value) : base(value) { }
        public static implicit operator IfcTextFontName(string value) { return new IfcTextFontName(value); }
    }
}
