using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActionTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcActionTypeEnum : ENUMERATION
    {
        public static readonly IfcActionTypeEnum PERMANENT_G = new IfcActionTypeEnum("PERMANENT_G");
        public static readonly IfcActionTypeEnum VARIABLE_Q = new IfcActionTypeEnum("VARIABLE_Q");
        public static readonly IfcActionTypeEnum EXTRAORDINARY_A = new IfcActionTypeEnum("EXTRAORDINARY_A");
        public static readonly IfcActionTypeEnum USERDEFINED = new IfcActionTypeEnum("USERDEFINED");
        public static readonly IfcActionTypeEnum NOTDEFINED = new IfcActionTypeEnum("NOTDEFINED");

        private IfcActionTypeEnum(string value) : base(value) { }
    }
}
