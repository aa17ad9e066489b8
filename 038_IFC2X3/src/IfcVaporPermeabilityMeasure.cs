using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcVaporPermeabilityMeasure = REAL: written as the bare value, and as
    /// IFCVAPORPERMEABILITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcVaporPermeabilityMeasure : REAL
    {
        public IfcVaporPermeabilityMeasure() { }
        public IfcVaporPermeabilityMeasure(double value) : base(value) { }
        public static implicit operator IfcVaporPermeabilityMeasure(double value) { return new IfcVaporPermeabilityMeasure(value); }
    }
}
