using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcSectionModulusMeasure = REAL: written as the bare value, and as
    /// IFCSECTIONMODULUSMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcSectionModulusMeasure : REAL
    {
        public IfcSectionModulusMeasure() { }
        public IfcSectionModulusMeasure(double value) : base(value) { }
        public static implicit operator IfcSectionModulusMeasure(double value) { return new IfcSectionModulusMeasure(value); }
    }
}
