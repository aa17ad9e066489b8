using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTimeMeasure = REAL: written as the bare value, and as IFCTIMEMEASURE(value)
    /// where a select holds it.
    /// </summary>
    public class IfcTimeMeasure : REAL
    {
        public IfcTimeMeasure() { }
        public IfcTimeMeasure(double value) : base(value) { }
        public static implicit operator IfcTimeMeasure(double value) { return new IfcTimeMeasure(value); }
    }
}
