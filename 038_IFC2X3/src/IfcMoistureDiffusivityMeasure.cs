using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMoistureDiffusivityMeasure = REAL: written as the bare value, and as
    /// IFCMOISTUREDIFFUSIVITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcMoistureDiffusivityMeasure : REAL
    {
        public IfcMoistureDiffusivityMeasure() { }
        public IfcMoistureDiffusivityMeasure(double value) : base(value) { }
        public static implicit operator IfcMoistureDiffusivityMeasure(double value) { return new IfcMoistureDiffusivityMeasure(value); }
    }
}
