using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcVolumeMeasure = REAL: written as the bare value, and as
    /// IFCVOLUMEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcVolumeMeasure : REAL
    {
        public IfcVolumeMeasure() { }
        public IfcVolumeMeasure(double value) : base(value) { }
        public static implicit operator IfcVolumeMeasure(double value) { return new IfcVolumeMeasure(value); }
    }
}
