using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcIsothermalMoistureCapacityMeasure = REAL: written as the bare value, and as
    /// IFCISOTHERMALMOISTURECAPACITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcIsothermalMoistureCapacityMeasure : REAL
    {
        public IfcIsothermalMoistureCapacityMeasure() { }
        public IfcIsothermalMoistureCapacityMeasure(double value) : base(value) { }
        public static implicit operator IfcIsothermalMoistureCapacityMeasure(double value) { return new IfcIsothermalMoistureCapacityMeasure(value); }
    }
}
