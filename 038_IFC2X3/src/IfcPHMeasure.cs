using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPHMeasure = REAL: written as the bare value, and as IFCPHMEASURE(value)
    /// where a select holds it.
    /// </summary>
    public class IfcPHMeasure : REAL
    {
        public IfcPHMeasure() { }
        public IfcPHMeasure(double value) : base(value) { }
        public static implicit operator IfcPHMeasure(double value) { return new IfcPHMeasure(value); }
    }
}
