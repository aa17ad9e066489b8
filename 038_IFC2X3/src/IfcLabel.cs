using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLabel = STRING: written as the bare value, and as IFCLABEL(value) where a
    /// select holds it.
    /// </summary>
    public class IfcLabel : STRING
    {
        public IfcLabel() { }
        public IfcLabel(string value) : base(value) { }
        public static implicit operator IfcLabel(string value) { return new IfcLabel(value); }
    }
}
