using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcTimeStamp = INTEGER, seconds since 1970-01-01 UTC: written as the bare
    /// value, and as IFCTIMESTAMP(value) where a select holds it.
    /// </summary>
    public class IfcTimeStamp : INTEGER
    {
        public IfcTimeStamp() { }
        public IfcTimeStamp(int value) : base(value) { }
        public static implicit operator IfcTimeStamp(int value) { return new IfcTimeStamp(value); }

        /// <summary>Seconds since 1970-01-01 UTC, now or of the given time.</summary>
        public static IfcTimeStamp GetTimeStamp()
        {
            return GetTimeStamp(DateTime.Now);
        }

        public static IfcTimeStamp GetTimeStamp(DateTime time)
        {
            return new IfcTimeStamp((int)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
        }
    }
}
