using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcReal = REAL: written as the bare value, and as IFCREAL(value) where a select
    /// holds it.
    /// </summary>
    public class IfcReal : REAL
    {
        public IfcReal() { }
        public IfcReal(double value) : base(value) { }
        public static implicit operator IfcReal(double value) { return new IfcReal(value); }
    }
}
