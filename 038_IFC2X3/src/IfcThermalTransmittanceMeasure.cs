using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcThermalTransmittanceMeasure = REAL: written as the bare value, and as IFCTHERMALTRANSMITTANCEMEASURE(value) where a select
    /// holds it.
    /// </summary>
    public class IfcThermalTransmittanceMeasure : REAL
    {
        public IfcThermalTransmittanceMeasure() { }
        public IfcThermalTransmittanceMeasure(double value) : base(value) { }
        public static implicit operator IfcThermalTransmittanceMeasure(double value) { return new IfcThermalTransmittanceMeasure(value); }
    }
}
