using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLengthMeasure = REAL: written as the bare value, and as
    /// IFCLENGTHMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLengthMeasure : REAL
    {
        public IfcLengthMeasure() { }
        public IfcLengthMeasure(double value) : base(value) { }
        public static implicit operator IfcLengthMeasure(double value) { return new IfcLengthMeasure(value); }
    }
}
