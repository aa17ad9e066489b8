using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcAreaMeasure = REAL: written as the bare value, and as IFCAREAMEASURE(value)
    /// where a select holds it. Value is the number in the file's area unit: a model area cast to the
    /// type is converted by UnitsManager.Instance, and cast back to a double is the model's area
    /// again (with no units manager the number stays as it is).
    /// </summary>
    public class IfcAreaMeasure : REAL
    {
        public IfcAreaMeasure() { }
        public IfcAreaMeasure(double value) : base(value) { }
        public static implicit operator IfcAreaMeasure(double value) { return new IfcAreaMeasure(UnitsManager.Instance?.ConvertFromStandardToIFCAreaMeasure(value) ?? value); }
        public static implicit operator double(IfcAreaMeasure value) { return UnitsManager.Instance?.ConvertFromIFCAreaMeasureToStandard(value.Value) ?? value.Value; }
    }
}
