using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcNormalisedRatioMeasure = IfcRatioMeasure: written as the bare value, and as
    /// IFCNORMALISEDRATIOMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcNormalisedRatioMeasure : IfcRatioMeasure
    {
        public IfcNormalisedRatioMeasure() { }
        public IfcNormalisedRatioMeasure(double value) : base(value) { }
        public static implicit operator IfcNormalisedRatioMeasure(double value) { return new IfcNormalisedRatioMeasure(value); }
    }
}
