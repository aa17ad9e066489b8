using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTimeSeriesScheduleTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcTimeSeriesScheduleTypeEnum : ENUMERATION
    {
        public static readonly IfcTimeSeriesScheduleTypeEnum ANNUAL = new IfcTimeSeriesScheduleTypeEnum("ANNUAL");
        public static readonly IfcTimeSeriesScheduleTypeEnum MONTHLY = new IfcTimeSeriesScheduleTypeEnum("MONTHLY");
        public static readonly IfcTimeSeriesScheduleTypeEnum WEEKLY = new IfcTimeSeriesScheduleTypeEnum("WEEKLY");
        public static readonly IfcTimeSeriesScheduleTypeEnum DAILY = new IfcTimeSeriesScheduleTypeEnum("DAILY");
        public static readonly IfcTimeSeriesScheduleTypeEnum USERDEFINED = new IfcTimeSeriesScheduleTypeEnum("USERDEFINED");
        public static readonly IfcTimeSeriesScheduleTypeEnum NOTDEFINED = new IfcTimeSeriesScheduleTypeEnum("NOTDEFINED");

        private IfcTimeSeriesScheduleTypeEnum(string value) : base(value) { }
    }
}
