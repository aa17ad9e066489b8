using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPressureMeasure = REAL: written as the bare value, and as
    /// IFCPRESSUREMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPressureMeasure : REAL
    {
        public IfcPressureMeasure() { }
        public IfcPressureMeasure(double value) : base(value) { }
        public static implicit operator IfcPressureMeasure(double value) { return new IfcPressureMeasure(value); }
    }
}
