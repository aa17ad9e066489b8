using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcHourInDay = INTEGER: written as the bare value, and as IFCHOURINDAY(value)
    /// where a select holds it.
    /// </summary>
    public class IfcHourInDay : INTEGER
    {
        public IfcHourInDay() { }
        public IfcHourInDay(int value) : base(value) { }
        public static implicit operator IfcHourInDay(int value) { return new IfcHourInDay(value); }
    }
}
