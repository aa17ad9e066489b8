using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMassMeasure = REAL: written as the bare value, and as IFCMASSMEASURE(value)
    /// where a select holds it.
    /// </summary>
    public class IfcMassMeasure : REAL
    {
        public IfcMassMeasure() { }
        public IfcMassMeasure(double value) : base(value) { }
        public static implicit operator IfcMassMeasure(double value) { return new IfcMassMeasure(value); }
    }
}
