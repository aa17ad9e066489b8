using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPositiveRatioMeasure = IfcRatioMeasure: written as the bare value, and as
    /// IFCPOSITIVERATIOMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPositiveRatioMeasure : IfcRatioMeasure
    {
        public IfcPositiveRatioMeasure() { }
        public IfcPositiveRatioMeasure(double value) : base(value) { }
        public static implicit operator IfcPositiveRatioMeasure(double value) { return new IfcPositiveRatioMeasure(value); }
    }
}
