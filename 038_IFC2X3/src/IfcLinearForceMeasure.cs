using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLinearForceMeasure = REAL: written as the bare value, and as
    /// IFCLINEARFORCEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLinearForceMeasure : REAL
    {
        public IfcLinearForceMeasure() { }
        public IfcLinearForceMeasure(double value) : base(value) { }
        public static implicit operator IfcLinearForceMeasure(double value) { return new IfcLinearForceMeasure(value); }
    }
}
