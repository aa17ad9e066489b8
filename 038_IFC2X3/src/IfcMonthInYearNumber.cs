using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMonthInYearNumber = INTEGER: written as the bare value, and as
    /// IFCMONTHINYEARNUMBER(value) where a select holds it.
    /// </summary>
    public class IfcMonthInYearNumber : INTEGER
    {
        public IfcMonthInYearNumber() { }
        public IfcMonthInYearNumber(int value) : base(value) { }
        public static implicit operator IfcMonthInYearNumber(int value) { return new IfcMonthInYearNumber(value); }
    }
}
