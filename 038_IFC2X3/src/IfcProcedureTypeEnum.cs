using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProcedureTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcProcedureTypeEnum : ENUMERATION
    {
        public static readonly IfcProcedureTypeEnum ADVICE_CAUTION = new IfcProcedureTypeEnum("ADVICE_CAUTION");
        public static readonly IfcProcedureTypeEnum ADVICE_NOTE = new IfcProcedureTypeEnum("ADVICE_NOTE");
        public static readonly IfcProcedureTypeEnum ADVICE_WARNING = new IfcProcedureTypeEnum("ADVICE_WARNING");
        public static readonly IfcProcedureTypeEnum CALIBRATION = new IfcProcedureTypeEnum("CALIBRATION");
        public static readonly IfcProcedureTypeEnum DIAGNOSTIC = new IfcProcedureTypeEnum("DIAGNOSTIC");
        public static readonly IfcProcedureTypeEnum SHUTDOWN = new IfcProcedureTypeEnum("SHUTDOWN");
        public static readonly IfcProcedureTypeEnum STARTUP = new IfcProcedureTypeEnum("STARTUP");
        public static readonly IfcProcedureTypeEnum USERDEFINED = new IfcProcedureTypeEnum("USERDEFINED");
        public static readonly IfcProcedureTypeEnum NOTDEFINED = new IfcProcedureTypeEnum("NOTDEFINED");

        private IfcProcedureTypeEnum(string value) : base(value) { }
    }
}
