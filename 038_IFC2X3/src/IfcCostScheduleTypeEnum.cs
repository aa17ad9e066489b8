/*
 * Defines the nine allowed cost-schedule kinds as static objects of a sealed class, each built
 * from a string that matches its field name exactly. The private constructor means no code outside
 * the class can create a further value.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCostScheduleTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcCostScheduleTypeEnum : ENUMERATION
    {
        public static readonly IfcCostScheduleTypeEnum BUDGET = new("BUDGET");
        public static readonly IfcCostScheduleTypeEnum COSTPLAN = new("COSTPLAN");
        public static readonly IfcCostScheduleTypeEnum ESTIMATE = new("ESTIMATE");
        public static readonly IfcCostScheduleTypeEnum TENDER = new("TENDER");
        public static readonly IfcCostScheduleTypeEnum PRICEDBILLOFQUANTITIES = new("PRICEDBILLOFQUANTITIES");
        public static readonly IfcCostScheduleTypeEnum UNPRICEDBILLOFQUANTITIES = new("UNPRICEDBILLOFQUANTITIES");
        public static readonly IfcCostScheduleTypeEnum SCHEDULEOFRATES = new("SCHEDULEOFRATES");
        public static readonly IfcCostScheduleTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCostScheduleTypeEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// Private, so a new kind can't be made at run time; adding one means adding a static field
        /// here whose string matches its field name letter for letter.
        /// </summary>
        private IfcCostScheduleTypeEnum(string value) : base(value) { }
    }
}
