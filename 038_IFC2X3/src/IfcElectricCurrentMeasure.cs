using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcElectricCurrentMeasure = REAL: written as the bare value, and as
    /// IFCELECTRICCURRENTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcElectricCurrentMeasure : REAL
    {
        public IfcElectricCurrentMeasure() { }
        public IfcElectricCurrentMeasure(double value) : base(value) { }
        public static implicit operator IfcElectricCurrentMeasure(double value) { return new IfcElectricCurrentMeasure(value); }
    }
}
