using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcSecondInMinute = REAL: written as the bare value, and as
    /// IFCSECONDINMINUTE(value) where a select holds it.
    /// </summary>
    public class IfcSecondInMinute : REAL
    {
        public IfcSecondInMinute() { }
        public IfcSecondInMinute(double value) : base(value) { }
        public static implicit operator IfcSecondInMinute(double value) { return new IfcSecondInMinute(value); }
    }
}
