using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProjectOrderRecordTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcProjectOrderRecordTypeEnum : ENUMERATION
    {
        public static readonly IfcProjectOrderRecordTypeEnum CHANGE = new IfcProjectOrderRecordTypeEnum("CHANGE");
        public static readonly IfcProjectOrderRecordTypeEnum MAINTENANCE = new IfcProjectOrderRecordTypeEnum("MAINTENANCE");
        public static readonly IfcProjectOrderRecordTypeEnum MOVE = new IfcProjectOrderRecordTypeEnum("MOVE");
        public static readonly IfcProjectOrderRecordTypeEnum PURCHASE = new IfcProjectOrderRecordTypeEnum("PURCHASE");
        public static readonly IfcProjectOrderRecordTypeEnum WORK = new IfcProjectOrderRecordTypeEnum("WORK");
        public static readonly IfcProjectOrderRecordTypeEnum USERDEFINED = new IfcProjectOrderRecordTypeEnum("USERDEFINED");
        public static readonly IfcProjectOrderRecordTypeEnum NOTDEFINED = new IfcProjectOrderRecordTypeEnum("NOTDEFINED");

        private IfcProjectOrderRecordTypeEnum(string value) : base(value) { }
    }
}
