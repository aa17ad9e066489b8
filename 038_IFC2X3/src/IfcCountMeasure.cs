using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcCountMeasure = REAL: written as the bare value, and as
    /// IFCCOUNTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcCountMeasure : REAL
    {
        public IfcCountMeasure() { }
        public IfcCountMeasure(double value) : base(value) { }
        public static implicit operator IfcCountMeasure(double value) { return new IfcCountMeasure(value); }
    }
}
