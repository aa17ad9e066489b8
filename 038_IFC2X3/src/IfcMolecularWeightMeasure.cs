using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMolecularWeightMeasure = REAL: written as the bare value, and as
    /// IFCMOLECULARWEIGHTMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcMolecularWeightMeasure : REAL
    {
        public IfcMolecularWeightMeasure() { }
        public IfcMolecularWeightMeasure(double value) : base(value) { }
        public static implicit operator IfcMolecularWeightMeasure(double value) { return new IfcMolecularWeightMeasure(value); }
    }
}
