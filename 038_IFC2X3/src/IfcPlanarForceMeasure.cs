using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPlanarForceMeasure = REAL: written as the bare value, and as
    /// IFCPLANARFORCEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPlanarForceMeasure : REAL
    {
        public IfcPlanarForceMeasure() { }
        public IfcPlanarForceMeasure(double value) : base(value) { }
        public static implicit operator IfcPlanarForceMeasure(double value) { return new IfcPlanarForceMeasure(value); }
    }
}
