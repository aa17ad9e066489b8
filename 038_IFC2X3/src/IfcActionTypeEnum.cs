using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcActionTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcActionTypeEnum : ENUMERATION
    {
        public static readonly IfcActionTypeEnum PERMANENT_G = new("PERMANENT_G");
        public static readonly IfcActionTypeEnum VARIABLE_Q = new("VARIABLE_Q");
        public static readonly IfcActionTypeEnum EXTRAORDINARY_A = new("EXTRAORDINARY_A");
        public static readonly IfcActionTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcActionTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcActionTypeEnum(string value) : base(value) { }
    }
}
