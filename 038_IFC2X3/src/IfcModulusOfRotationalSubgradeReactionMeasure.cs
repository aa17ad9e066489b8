using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcModulusOfRotationalSubgradeReactionMeasure = REAL: written as the bare
    /// value, and as IFCMODULUSOFROTATIONALSUBGRADEREACTIONMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcModulusOfRotationalSubgradeReactionMeasure : REAL
    {
        public IfcModulusOfRotationalSubgradeReactionMeasure() { }
        public IfcModulusOfRotationalSubgradeReactionMeasure(double value) : base(value) { }
        public static implicit operator IfcModulusOfRotationalSubgradeReactionMeasure(double value) { return new IfcModulusOfRotationalSubgradeReactionMeasure(value); }
    }
}
