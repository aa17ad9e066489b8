using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcFontWeight = STRING: written as the bare value, and as IFCFONTWEIGHT(value)
    /// where a select holds it.
    /// </summary>
    public class IfcFontWeight : STRING
    {
        public IfcFontWeight() { }
        public IfcFontWeight(string value) : base(value) { }
        public static implicit operator IfcFontWeight(string value) { return new IfcFontWeight(value); }
    }
}
