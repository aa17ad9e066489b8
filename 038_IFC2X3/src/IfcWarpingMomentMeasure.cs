using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcWarpingMomentMeasure = REAL: written as the bare value, and as
    /// IFCWARPINGMOMENTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcWarpingMomentMeasure : REAL
    {
        public IfcWarpingMomentMeasure() { }
        public IfcWarpingMomentMeasure(double value) : base(value) { }
        public static implicit operator IfcWarpingMomentMeasure(double value) { return new IfcWarpingMomentMeasure(value); }
    }
}
