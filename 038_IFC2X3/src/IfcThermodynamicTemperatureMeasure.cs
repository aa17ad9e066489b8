using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcThermodynamicTemperatureMeasure = REAL: written as the bare value, and as
    /// IFCTHERMODYNAMICTEMPERATUREMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcThermodynamicTemperatureMeasure : REAL
    {
        public IfcThermodynamicTemperatureMeasure() { }
        public IfcThermodynamicTemperatureMeasure(double value) : base(value) { }
        public static implicit operator IfcThermodynamicTemperatureMeasure(double value) { return new IfcThermodynamicTemperatureMeasure(value); }
    }
}
