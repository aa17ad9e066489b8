using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTorqueMeasure = REAL: written as the bare value, and as
    /// IFCTORQUEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcTorqueMeasure : REAL
    {
        public IfcTorqueMeasure() { }
        public IfcTorqueMeasure(double value) : base(value) { }
        public static implicit operator IfcTorqueMeasure(double value) { return new IfcTorqueMeasure(value); }
    }
}
