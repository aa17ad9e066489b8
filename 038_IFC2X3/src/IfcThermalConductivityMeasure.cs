using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcThermalConductivityMeasure = REAL: written as the bare value, and as
    /// IFCTHERMALCONDUCTIVITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcThermalConductivityMeasure : REAL
    {
        public IfcThermalConductivityMeasure() { }
        public IfcThermalConductivityMeasure(double value) : base(value) { }
        public static implicit operator IfcThermalConductivityMeasure(double value) { return new IfcThermalConductivityMeasure(value); }
    }
}
