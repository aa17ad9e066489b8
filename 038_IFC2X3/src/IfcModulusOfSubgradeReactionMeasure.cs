using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcModulusOfSubgradeReactionMeasure = REAL: written as the bare value, and as
    /// IFCMODULUSOFSUBGRADEREACTIONMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcModulusOfSubgradeReactionMeasure : REAL
    {
        public IfcModulusOfSubgradeReactionMeasure() { }
        public IfcModulusOfSubgradeReactionMeasure(double value) : base(value) { }
        public static implicit operator IfcModulusOfSubgradeReactionMeasure(double value) { return new IfcModulusOfSubgradeReactionMeasure(value); }
    }
}
