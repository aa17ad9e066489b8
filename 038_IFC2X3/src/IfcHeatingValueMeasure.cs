using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcHeatingValueMeasure = REAL: written as the bare value, and as
    /// IFCHEATINGVALUEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcHeatingValueMeasure : REAL
    {
        public IfcHeatingValueMeasure() { }
        public IfcHeatingValueMeasure(double value) : base(value) { }
        public static implicit operator IfcHeatingValueMeasure(double value) { return new IfcHeatingValueMeasure(value); }
    }
}
