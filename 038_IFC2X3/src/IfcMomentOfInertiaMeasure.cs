using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMomentOfInertiaMeasure = REAL: written as the bare value, and as
    /// IFCMOMENTOFINERTIAMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcMomentOfInertiaMeasure : REAL
    {
        public IfcMomentOfInertiaMeasure() { }
        public IfcMomentOfInertiaMeasure(double value) : base(value) { }
        public static implicit operator IfcMomentOfInertiaMeasure(double value) { return new IfcMomentOfInertiaMeasure(value); }
    }
}
