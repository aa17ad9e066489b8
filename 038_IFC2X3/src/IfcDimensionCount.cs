using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcDimensionCount = INTEGER: written as the bare value, and as
    /// IFCDIMENSIONCOUNT(value) where a select holds it.
    /// </summary>
    public class IfcDimensionCount : INTEGER
    {
        public IfcDimensionCount() { }
        public IfcDimensionCount(int value) : base(value) { }
        public static implicit operator IfcDimensionCount(int value) { return new IfcDimensionCount(value); }
    }
}
