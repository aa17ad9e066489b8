using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMassPerLengthMeasure = REAL: written as the bare value, and as
    /// IFCMASSPERLENGTHMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcMassPerLengthMeasure : REAL
    {
        public IfcMassPerLengthMeasure() { }
        public IfcMassPerLengthMeasure(double value) : base(value) { }
        public static implicit operator IfcMassPerLengthMeasure(double value) { return new IfcMassPerLengthMeasure(value); }
    }
}
