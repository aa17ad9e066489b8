using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcDaylightSavingHour = INTEGER: written as the bare value, and as
    /// IFCDAYLIGHTSAVINGHOUR(value) where a select holds it.
    /// </summary>
    public class IfcDaylightSavingHour : INTEGER
    {
        public IfcDaylightSavingHour() { }
        public IfcDaylightSavingHour(int value) : base(value) { }
        public static implicit operator IfcDaylightSavingHour(int value) { return new IfcDaylightSavingHour(value); }
    }
}
