using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPowerMeasure = REAL: written as the bare value, and as
    /// IFCPOWERMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPowerMeasure : REAL
    {
        public IfcPowerMeasure() { }
        public IfcPowerMeasure(double value) : base(value) { }
        public static implicit operator IfcPowerMeasure(double value) { return new IfcPowerMeasure(value); }
    }
}
