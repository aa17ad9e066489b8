using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcRatioMeasure = REAL: written as the bare value, and as
    /// IFCRATIOMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcRatioMeasure : REAL
    {
        public IfcRatioMeasure() { }
        public IfcRatioMeasure(double value) : base(value) { }
        public static implicit operator IfcRatioMeasure(double value) { return new IfcRatioMeasure(value); }
    }
}
