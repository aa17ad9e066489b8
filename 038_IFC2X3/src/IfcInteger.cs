using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcInteger = INTEGER: written as the bare value, and as IFCINTEGER(value) where
    /// a select holds it.
    /// </summary>
    public class IfcInteger : INTEGER
    {
        public IfcInteger() { }
        public IfcInteger(int value) : base(value) { }
        public static implicit operator IfcInteger(int value) { return new IfcInteger(value); }
    }
}
