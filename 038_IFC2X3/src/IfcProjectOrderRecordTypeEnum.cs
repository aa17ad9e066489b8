using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProjectOrderRecordTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcProjectOrderRecordTypeEnum : ENUMERATION
    {
        public static readonly IfcProjectOrderRecordTypeEnum CHANGE = new("CHANGE");
        public static readonly IfcProjectOrderRecordTypeEnum MAINTENANCE = new("MAINTENANCE");
        public static readonly IfcProjectOrderRecordTypeEnum MOVE = new("MOVE");
        public static readonly IfcProjectOrderRecordTypeEnum PURCHASE = new("PURCHASE");
        public static readonly IfcProjectOrderRecordTypeEnum WORK = new("WORK");
        public static readonly IfcProjectOrderRecordTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcProjectOrderRecordTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcProjectOrderRecordTypeEnum(string value) : base(value) { }
    }
}
