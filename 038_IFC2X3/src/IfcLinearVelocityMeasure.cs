using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLinearVelocityMeasure = REAL: written as the bare value, and as
    /// IFCLINEARVELOCITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLinearVelocityMeasure : REAL
    {
        public IfcLinearVelocityMeasure() { }
        public IfcLinearVelocityMeasure(double value) : base(value) { }
        public static implicit operator IfcLinearVelocityMeasure(double value) { return new IfcLinearVelocityMeasure(value); }
    }
}
