using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLuminousFluxMeasure = REAL: written as the bare value, and as
    /// IFCLUMINOUSFLUXMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcLuminousFluxMeasure : REAL
    {
        public IfcLuminousFluxMeasure() { }
        public IfcLuminousFluxMeasure(double value) : base(value) { }
        public static implicit operator IfcLuminousFluxMeasure(double value) { return new IfcLuminousFluxMeasure(value); }
    }
}
