using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTextTransformation = STRING: written as the bare value, and as
    /// IFCTEXTTRANSFORMATION(value) where a select holds it.
    /// </summary>
    public class IfcTextTransformation : STRING
    {
        public IfcTextTransformation() { }
        public IfcTextTransformation(string value) : base(value) { }
        public static implicit operator IfcTextTransformation(string value) { return new IfcTextTransformation(value); }
    }
}
