using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcElectricVoltageMeasure = REAL: written as the bare value, and as
    /// IFCELECTRICVOLTAGEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcElectricVoltageMeasure : REAL
    {
        public IfcElectricVoltageMeasure() { }
        public IfcElectricVoltageMeasure(double value) : base(value) { }
        public static implicit operator IfcElectricVoltageMeasure(double value) { return new IfcElectricVoltageMeasure(value); }
    }
}
