using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTimeSeriesScheduleTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcTimeSeriesScheduleTypeEnum : ENUMERATION
    {
        public static readonly IfcTimeSeriesScheduleTypeEnum ANNUAL = new("ANNUAL");
        public static readonly IfcTimeSeriesScheduleTypeEnum MONTHLY = new("MONTHLY");
        public static readonly IfcTimeSeriesScheduleTypeEnum WEEKLY = new("WEEKLY");
        public static readonly IfcTimeSeriesScheduleTypeEnum DAILY = new("DAILY");
        public static readonly IfcTimeSeriesScheduleTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTimeSeriesScheduleTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTimeSeriesScheduleTypeEnum(string value) : base(value) { }
    }
}
