using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcWarpingConstantMeasure = REAL: written as the bare value, and as
    /// IFCWARPINGCONSTANTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcWarpingConstantMeasure : REAL
    {
        public IfcWarpingConstantMeasure() { }
        public IfcWarpingConstantMeasure(double value) : base(value) { }
        public static implicit operator IfcWarpingConstantMeasure(double value) { return new IfcWarpingConstantMeasure(value); }
    }
}
