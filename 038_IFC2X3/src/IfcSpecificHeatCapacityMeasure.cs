using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcSpecificHeatCapacityMeasure = REAL: written as the bare value, and as
    /// IFCSPECIFICHEATCAPACITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcSpecificHeatCapacityMeasure : REAL
    {
        public IfcSpecificHeatCapacityMeasure() { }
        public IfcSpecificHeatCapacityMeasure(double value) : base(value) { }
        public static implicit operator IfcSpecificHeatCapacityMeasure(double value) { return new IfcSpecificHeatCapacityMeasure(value); }
    }
}
