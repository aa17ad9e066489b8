using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcIonConcentrationMeasure = REAL: written as the bare value, and as
    /// IFCIONCONCENTRATIONMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcIonConcentrationMeasure : REAL
    {
        public IfcIonConcentrationMeasure() { }
        public IfcIonConcentrationMeasure(double value) : base(value) { }
        public static implicit operator IfcIonConcentrationMeasure(double value) { return new IfcIonConcentrationMeasure(value); }
    }
}
