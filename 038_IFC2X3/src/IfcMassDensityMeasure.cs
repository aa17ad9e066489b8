using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMassDensityMeasure = REAL: written as the bare value, and as
    /// IFCMASSDENSITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcMassDensityMeasure : REAL
    {
        public IfcMassDensityMeasure() { }
        public IfcMassDensityMeasure(double value) : base(value) { }
        public static implicit operator IfcMassDensityMeasure(double value) { return new IfcMassDensityMeasure(value); }
    }
}
