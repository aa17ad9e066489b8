using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcDayInMonthNumber = INTEGER: written as the bare value, and as
    /// IFCDAYINMONTHNUMBER(value) where a select holds it.
    /// </summary>
    public class IfcDayInMonthNumber : INTEGER
    {
        public IfcDayInMonthNumber() { }
        public IfcDayInMonthNumber(int value) : base(value) { }
        public static implicit operator IfcDayInMonthNumber(int value) { return new IfcDayInMonthNumber(value); }
    }
}
