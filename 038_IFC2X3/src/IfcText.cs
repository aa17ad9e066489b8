using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcText = STRING: written as the bare value, and as IFCTEXT(value) where a
    /// select holds it.
    /// </summary>
    public class IfcText : STRING
    {
        public IfcText() { }
        public IfcText(string value) : base(value) { }
        public static implicit operator IfcText(string value) { return new IfcText(value); }
    }
}
