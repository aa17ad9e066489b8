using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLuminousIntensityDistributionMeasure = REAL: written as the bare value, and
    /// as IFCLUMINOUSINTENSITYDISTRIBUTIONMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLuminousIntensityDistributionMeasure : REAL
    {
        public IfcLuminousIntensityDistributionMeasure() { }
        public IfcLuminousIntensityDistributionMeasure(double value) : base(value) { }
        public static implicit operator IfcLuminousIntensityDistributionMeasure(double value) { return new IfcLuminousIntensityDistributionMeasure(value); }
    }
}
