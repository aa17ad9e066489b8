using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcBoolean = BOOLEAN: written as the bare value, and as IFCBOOLEAN(value) where
    /// a select holds it.
    /// </summary>
    public class IfcBoolean : BOOLEAN
    {
        public IfcBoolean() { }
        public IfcBoolean(bool value) : base(value) { }
        public static implicit operator IfcBoolean(bool value) { return new IfcBoolean(value); }
    }
}
