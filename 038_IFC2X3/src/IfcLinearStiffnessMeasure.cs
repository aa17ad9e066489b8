using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLinearStiffnessMeasure = REAL: written as the bare value, and as
    /// IFCLINEARSTIFFNESSMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLinearStiffnessMeasure : REAL
    {
        public IfcLinearStiffnessMeasure() { }
        public IfcLinearStiffnessMeasure(double value) : base(value) { }
        public static implicit operator IfcLinearStiffnessMeasure(double value) { return new IfcLinearStiffnessMeasure(value); }
    }
}
