using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProjectOrderTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcProjectOrderTypeEnum : ENUMERATION
    {
        public static readonly IfcProjectOrderTypeEnum CHANGEORDER = new("CHANGEORDER");
        public static readonly IfcProjectOrderTypeEnum MAINTENANCEWORKORDER = new("MAINTENANCEWORKORDER");
        public static readonly IfcProjectOrderTypeEnum MOVEORDER = new("MOVEORDER");
        public static readonly IfcProjectOrderTypeEnum PURCHASEORDER = new("PURCHASEORDER");
        public static readonly IfcProjectOrderTypeEnum WORKORDER = new("WORKORDER");
        public static readonly IfcProjectOrderTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcProjectOrderTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcProjectOrderTypeEnum(string value) : base(value) { }
    }
}
