using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcMinuteInHour = INTEGER: written as the bare value, and as
    /// IFCMINUTEINHOUR(value) where a select holds it.
    /// </summary>
    public class IfcMinuteInHour : INTEGER
    {
        public IfcMinuteInHour() { }
        public IfcMinuteInHour(int value) : base(value) { }
        public static implicit operator IfcMinuteInHour(int value) { return new IfcMinuteInHour(value); }
    }
}
