using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcAreaMeasure = REAL: written as the bare value, and as IFCAREAMEASURE(value)
    /// where a select holds it.
    /// </summary>
    public class IfcAreaMeasure : REAL
    {
        public IfcAreaMeasure() { }
        public IfcAreaMeasure(double value) : base(value) { }
        public static implicit operator IfcAreaMeasure(double value) { return new IfcAreaMeasure(value); }
    }
}
