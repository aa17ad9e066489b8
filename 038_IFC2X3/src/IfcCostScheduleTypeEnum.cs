using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCostScheduleTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCostScheduleTypeEnum : ENUMERATION
    {
        public static readonly IfcCostScheduleTypeEnum BUDGET = new IfcCostScheduleTypeEnum("BUDGET");
        public static readonly IfcCostScheduleTypeEnum COSTPLAN = new IfcCostScheduleTypeEnum("COSTPLAN");
        public static readonly IfcCostScheduleTypeEnum ESTIMATE = new IfcCostScheduleTypeEnum("ESTIMATE");
        public static readonly IfcCostScheduleTypeEnum TENDER = new IfcCostScheduleTypeEnum("TENDER");
        public static readonly IfcCostScheduleTypeEnum PRICEDBILLOFQUANTITIES = new IfcCostScheduleTypeEnum("PRICEDBILLOFQUANTITIES");
        public static readonly IfcCostScheduleTypeEnum UNPRICEDBILLOFQUANTITIES = new IfcCostScheduleTypeEnum("UNPRICEDBILLOFQUANTITIES");
        public static readonly IfcCostScheduleTypeEnum SCHEDULEOFRATES = new IfcCostScheduleTypeEnum("SCHEDULEOFRATES");
        public static readonly IfcCostScheduleTypeEnum USERDEFINED = new IfcCostScheduleTypeEnum("USERDEFINED");
        public static readonly IfcCostScheduleTypeEnum NOTDEFINED = new IfcCostScheduleTypeEnum("NOTDEFINED");

        private IfcCostScheduleTypeEnum(string value) : base(value) { }
    }
}
