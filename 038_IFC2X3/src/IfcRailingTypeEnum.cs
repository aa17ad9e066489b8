using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRailingTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcRailingTypeEnum : ENUMERATION
    {
        public static readonly IfcRailingTypeEnum HANDRAIL = new("HANDRAIL");
        public static readonly IfcRailingTypeEnum GUARDRAIL = new("GUARDRAIL");
        public static readonly IfcRailingTypeEnum BALUSTRADE = new("BALUSTRADE");
        public static readonly IfcRailingTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcRailingTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcRailingTypeEnum(string value) : base(value) { }
    }
}
