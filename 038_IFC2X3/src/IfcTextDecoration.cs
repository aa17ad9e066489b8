using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTextDecoration = STRING: written as the bare value, and as
    /// IFCTEXTDECORATION(value) where a select holds it.
    /// </summary>
    public class IfcTextDecoration : STRING
    {
        public IfcTextDecoration() { }
        public IfcTextDecoration(string value) : base(value) { }
        public static implicit operator IfcTextDecoration(string value) { return new IfcTextDecoration(value); }
    }
}
