using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLinearMomentMeasure = REAL: written as the bare value, and as
    /// IFCLINEARMOMENTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLinearMomentMeasure : REAL
    {
        public IfcLinearMomentMeasure() { }
        public IfcLinearMomentMeasure(double value) : base(value) { }
        public static implicit operator IfcLinearMomentMeasure(double value) { return new IfcLinearMomentMeasure(value); }
    }
}
