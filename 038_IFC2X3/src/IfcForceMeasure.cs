using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcForceMeasure = REAL: written as the bare value, and as
    /// IFCFORCEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcForceMeasure : REAL
    {
        public IfcForceMeasure() { }
        public IfcForceMeasure(double value) : base(value) { }
        public static implicit operator IfcForceMeasure(double value) { return new IfcForceMeasure(value); }
    }
}
