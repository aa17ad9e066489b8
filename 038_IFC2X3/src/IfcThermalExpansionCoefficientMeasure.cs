using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcThermalExpansionCoefficientMeasure = REAL: written as the bare value, and as
    /// IFCTHERMALEXPANSIONCOEFFICIENTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcThermalExpansionCoefficientMeasure : REAL
    {
        public IfcThermalExpansionCoefficientMeasure() { }
        public IfcThermalExpansionCoefficientMeasure(double value) : base(value) { }
        public static implicit operator IfcThermalExpansionCoefficientMeasure(double value) { return new IfcThermalExpansionCoefficientMeasure(value); }
    }
}
