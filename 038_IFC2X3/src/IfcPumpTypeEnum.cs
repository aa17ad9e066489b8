using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPumpTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcPumpTypeEnum : ENUMERATION
    {
        public static readonly IfcPumpTypeEnum CIRCULATOR = new IfcPumpTypeEnum("CIRCULATOR");
        public static readonly IfcPumpTypeEnum ENDSUCTION = new IfcPumpTypeEnum("ENDSUCTION");
        public static readonly IfcPumpTypeEnum SPLITCASE = new IfcPumpTypeEnum("SPLITCASE");
        public static readonly IfcPumpTypeEnum VERTICALINLINE = new IfcPumpTypeEnum("VERTICALINLINE");
        public static readonly IfcPumpTypeEnum VERTICALTURBINE = new IfcPumpTypeEnum("VERTICALTURBINE");
        public static readonly IfcPumpTypeEnum USERDEFINED = new IfcPumpTypeEnum("USERDEFINED");
        public static readonly IfcPumpTypeEnum NOTDEFINED = new IfcPumpTypeEnum("NOTDEFINED");

        private IfcPumpTypeEnum(string value) : base(value) { }
    }
}
