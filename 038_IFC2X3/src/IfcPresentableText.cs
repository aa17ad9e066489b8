using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPresentableText = STRING: written as the bare value, and as
    /// IFCPRESENTABLETEXT(value) where a select holds it.
    /// </summary>
    public class IfcPresentableText : STRING
    {
        public IfcPresentableText() { }
        public IfcPresentableText(string value) : base(value) { }
        public static implicit operator IfcPresentableText(string value) { return new IfcPresentableText(value); }
    }
}
