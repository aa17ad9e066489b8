using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcDynamicViscosityMeasure = REAL: written as the bare value, and as
    /// IFCDYNAMICVISCOSITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcDynamicViscosityMeasure : REAL
    {
        public IfcDynamicViscosityMeasure() { }
        public IfcDynamicViscosityMeasure(double value) : base(value) { }
        public static implicit operator IfcDynamicViscosityMeasure(double value) { return new IfcDynamicViscosityMeasure(value); }
    }
}
