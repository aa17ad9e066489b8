using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPositivePlaneAngleMeasure = IfcPlaneAngleMeasure: written as the bare value,
    /// and as IFCPOSITIVEPLANEANGLEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPositivePlaneAngleMeasure : IfcPlaneAngleMeasure
    {
        public IfcPositivePlaneAngleMeasure() { }
        public IfcPositivePlaneAngleMeasure(double value) : base(value) { }
        public static implicit operator IfcPositivePlaneAngleMeasure(double value) { return new IfcPositivePlaneAngleMeasure(value); }
    }
}
