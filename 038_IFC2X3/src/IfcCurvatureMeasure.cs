using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcCurvatureMeasure = REAL: written as the bare value, and as
    /// IFCCURVATUREMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcCurvatureMeasure : REAL
    {
        public IfcCurvatureMeasure() { }
        public IfcCurvatureMeasure(double value) : base(value) { }
        public static implicit operator IfcCurvatureMeasure(double value) { return new IfcCurvatureMeasure(value); }
    }
}
