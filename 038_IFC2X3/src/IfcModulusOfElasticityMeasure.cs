using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcModulusOfElasticityMeasure = REAL: written as the bare value, and as
    /// IFCMODULUSOFELASTICITYMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcModulusOfElasticityMeasure : REAL
    {
        public IfcModulusOfElasticityMeasure() { }
        public IfcModulusOfElasticityMeasure(double value) : base(value) { }
        public static implicit operator IfcModulusOfElasticityMeasure(double value) { return new IfcModulusOfElasticityMeasure(value); }
    }
}
