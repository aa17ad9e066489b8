using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcFontStyle = STRING: written as the bare value, and as IFCFONTSTYLE(value)
    /// where a select holds it.
    /// </summary>
    public class IfcFontStyle : STRING
    {
        public IfcFontStyle() { }
        public IfcFontStyle(string value) : base(value) { }
        public static implicit operator IfcFontStyle(string value) { return new IfcFontStyle(value); }
    }
}
