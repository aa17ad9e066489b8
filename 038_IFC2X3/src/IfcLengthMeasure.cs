using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcLengthMeasure = REAL: written as the bare value, and as
    /// IFCLENGTHMEASURE(value) where a select holds it. Value is the number in the file's length unit:
    /// a model length cast to the type is converted by UnitsManager.Instance, and cast back to a
    /// double is the model's length again (with no units manager the number stays as it is).
    /// </summary>
    public class IfcLengthMeasure : REAL
    {
        public IfcLengthMeasure() { }
        public IfcLengthMeasure(double value) : base(value) { }
        public static implicit operator IfcLengthMeasure(double value) { return new IfcLengthMeasure(UnitsManager.Instance?.ConvertFromStandardToIFCLengthMeasure(value) ?? value); }
        public static implicit operator double(IfcLengthMeasure value) { return UnitsManager.Instance?.ConvertFromIFCLengthMeasureToStandard(value.Value) ?? value.Value; }
    }
}
