using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcVolumeMeasure = REAL: written as the bare value, and as
    /// IFCVOLUMEMEASURE(value) where a select holds it. Value is the number in the file's volume unit:
    /// a model volume cast to the type is converted by UnitsManager.Instance, and cast back to a
    /// double is the model's volume again (with no units manager the number stays as it is).
    /// </summary>
    public class IfcVolumeMeasure : REAL
    {
        public IfcVolumeMeasure() { }
        public IfcVolumeMeasure(double value) : base(value) { }
        public static implicit operator IfcVolumeMeasure(double value) { return new IfcVolumeMeasure(UnitsManager.Instance?.ConvertFromStandardToIFCVolumeMeasure(value) ?? value); }
        public static implicit operator double(IfcVolumeMeasure value) { return UnitsManager.Instance?.ConvertFromIFCVolumeMeasureToStandard(value.Value) ?? value.Value; }
    }
}
