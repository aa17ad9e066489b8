using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPumpTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcPumpTypeEnum : ENUMERATION
    {
        public static readonly IfcPumpTypeEnum CIRCULATOR = new("CIRCULATOR");
        public static readonly IfcPumpTypeEnum ENDSUCTION = new("ENDSUCTION");
        public static readonly IfcPumpTypeEnum SPLITCASE = new("SPLITCASE");
        public static readonly IfcPumpTypeEnum VERTICALINLINE = new("VERTICALINLINE");
        public static readonly IfcPumpTypeEnum VERTICALTURBINE = new("VERTICALTURBINE");
        public static readonly IfcPumpTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPumpTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPumpTypeEnum(string value) : base(value) { }
    }
}
