using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcModulusOfLinearSubgradeReactionMeasure = REAL: written as the bare value,
    /// and as IFCMODULUSOFLINEARSUBGRADEREACTIONMEASURE(value) where a select holds it.
    /// </summary>
    public class IfcModulusOfLinearSubgradeReactionMeasure : REAL
    {
        public IfcModulusOfLinearSubgradeReactionMeasure() { }
        public IfcModulusOfLinearSubgradeReactionMeasure(double value) : base(value) { }
        public static implicit operator IfcModulusOfLinearSubgradeReactionMeasure(double value) { return new IfcModulusOfLinearSubgradeReactionMeasure(value); }
    }
}
