using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLogical = LOGICAL: written as the bare value, and as IFCLOGICAL(value) where
    /// a select holds it.
    /// </summary>
    public class IfcLogical : LOGICAL
    {
        public IfcLogical() { }
        public IfcLogical(bool? value) : base(value) { }
        public static implicit operator IfcLogical(bool? value) { return new IfcLogical(value); }
    }
}
