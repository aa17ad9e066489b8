using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProjectOrderTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcProjectOrderTypeEnum : ENUMERATION
    {
        public static readonly IfcProjectOrderTypeEnum CHANGEORDER = new IfcProjectOrderTypeEnum("CHANGEORDER");
        public static readonly IfcProjectOrderTypeEnum MAINTENANCEWORKORDER = new IfcProjectOrderTypeEnum("MAINTENANCEWORKORDER");
        public static readonly IfcProjectOrderTypeEnum MOVEORDER = new IfcProjectOrderTypeEnum("MOVEORDER");
        public static readonly IfcProjectOrderTypeEnum PURCHASEORDER = new IfcProjectOrderTypeEnum("PURCHASEORDER");
        public static readonly IfcProjectOrderTypeEnum WORKORDER = new IfcProjectOrderTypeEnum("WORKORDER");
        public static readonly IfcProjectOrderTypeEnum USERDEFINED = new IfcProjectOrderTypeEnum("USERDEFINED");
        public static readonly IfcProjectOrderTypeEnum NOTDEFINED = new IfcProjectOrderTypeEnum("NOTDEFINED");

        private IfcProjectOrderTypeEnum(string value) : base(value) { }
    }
}
