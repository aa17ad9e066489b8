using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcFrequencyMeasure = REAL: written as the bare value, and as
    /// IFCFREQUENCYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcFrequencyMeasure : REAL
    {
        public IfcFrequencyMeasure() { }
        public IfcFrequencyMeasure(double value) : base(value) { }
        public static implicit operator IfcFrequencyMeasure(double value) { return new IfcFrequencyMeasure(value); }
    }
}
