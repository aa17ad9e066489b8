using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcIdentifier = STRING: written as the bare value, and as IFCIDENTIFIER(value)
    /// where a select holds it.
    /// </summary>
    public class IfcIdentifier : STRING
    {
        public IfcIdentifier() { }
        public IfcIdentifier(string value) : base(value) { }
        public static implicit operator IfcIdentifier(string value) { return new IfcIdentifier(value); }
    }
}
