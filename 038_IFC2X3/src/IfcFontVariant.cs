using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcFontVariant = STRING: written as the bare value, and as
    /// IFCFONTVARIANT(value) where a select holds it.
    /// </summary>
    public class IfcFontVariant : STRING
    {
        public IfcFontVariant() { }
        public IfcFontVariant(string value) : base(value) { }
        public static implicit operator IfcFontVariant(string value) { return new IfcFontVariant(value); }
    }
}
