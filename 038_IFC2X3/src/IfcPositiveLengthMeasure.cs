using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPositiveLengthMeasure = IfcLengthMeasure: written as the bare value, and as
    /// IFCPOSITIVELENGTHMEASURE(value) where a select holds it; converted as IfcLengthMeasure is.
    /// </summary>
    public class IfcPositiveLengthMeasure : IfcLengthMeasure
    {
        public IfcPositiveLengthMeasure() { }
        public IfcPositiveLengthMeasure(double value) : base(value) { }
        public static implicit operator IfcPositiveLengthMeasure(double value) { return new IfcPositiveLengthMeasure(UnitsManager.Instance?.ConvertFromStandardToIFCLengthMeasure(value) ?? value); }
    }
}
