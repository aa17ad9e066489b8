using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcPlaneAngleMeasure = REAL: written as the bare value, and as
    /// IFCPLANEANGLEMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcPlaneAngleMeasure : REAL
    {
        public IfcPlaneAngleMeasure() { }
        public IfcPlaneAngleMeasure(double value) : base(value) { }
        public static implicit operator IfcPlaneAngleMeasure(double value) { return new IfcPlaneAngleMeasure(value); }
    }
}
