using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcRotationalStiffnessMeasure = REAL: written as the bare value, and as
    /// IFCROTATIONALSTIFFNESSMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcRotationalStiffnessMeasure : REAL
    {
        public IfcRotationalStiffnessMeasure() { }
        public IfcRotationalStiffnessMeasure(double value) : base(value) { }
        public static implicit operator IfcRotationalStiffnessMeasure(double value) { return new IfcRotationalStiffnessMeasure(value); }
    }
}
