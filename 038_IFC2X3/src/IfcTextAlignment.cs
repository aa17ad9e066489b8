using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTextAlignment = STRING: written as the bare value, and as
    /// IFCTEXTALIGNMENT(value) where a select holds it.
    /// </summary>
    public class IfcTextAlignment : STRING
    {
        public IfcTextAlignment() { }
        public IfcTextAlignment(string value) : base(value) { }
        public static implicit operator IfcTextAlignment(string value) { return new IfcTextAlignment(value); }
    }
}
