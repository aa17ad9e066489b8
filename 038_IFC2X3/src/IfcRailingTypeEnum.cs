using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcRailingTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcRailingTypeEnum : ENUMERATION
    {
        public static readonly IfcRailingTypeEnum HANDRAIL = new IfcRailingTypeEnum("HANDRAIL");
        public static readonly IfcRailingTypeEnum GUARDRAIL = new IfcRailingTypeEnum("GUARDRAIL");
        public static readonly IfcRailingTypeEnum BALUSTRADE = new IfcRailingTypeEnum("BALUSTRADE");
        public static readonly IfcRailingTypeEnum USERDEFINED = new IfcRailingTypeEnum("USERDEFINED");
        public static readonly IfcRailingTypeEnum NOTDEFINED = new IfcRailingTypeEnum("NOTDEFINED");

        private IfcRailingTypeEnum(string value) : base(value) { }
    }
}
