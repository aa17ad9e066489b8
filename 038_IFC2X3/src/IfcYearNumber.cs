using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcYearNumber = INTEGER: written as the bare value, and as IFCYEARNUMBER(value)
    /// where a select holds it.
    /// </summary>
    public class IfcYearNumber : INTEGER
    {
        public IfcYearNumber() { }
        public IfcYearNumber(int value) : base(value) { }
        public static implicit operator IfcYearNumber(int value) { return new IfcYearNumber(value); }
    }
}
