using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcParameterValue = REAL: written as the bare value, and as
    /// IFCPARAMETERVALUE(value) where a select holds it.
    /// </summary>
    public class IfcParameterValue : REAL
    {
        public IfcParameterValue() { }
        public IfcParameterValue(double value) : base(value) { }
        public static implicit operator IfcParameterValue(double value) { return new IfcParameterValue(value); }
    }
}
