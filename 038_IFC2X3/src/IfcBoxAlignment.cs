using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcBoxAlignment = IfcLabel: written as the bare value, and as
    /// IFCBOXALIGNMENT(value) where a select holds it.
    /// </summary>
    public class IfcBoxAlignment : IfcLabel
    {
        public IfcBoxAlignment() { }
        public IfcBoxAlignment(string value) : base(value) { }
        public static implicit operator IfcBoxAlignment(string value) { return new IfcBoxAlignment(value); }
    }
}
