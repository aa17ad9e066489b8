/*
 * Defines the nine procedure kinds as a closed set. The sealed class has a private constructor, so
 * the static fields are the only instances that can exist, and code can tell two values apart by
 * comparing references.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcProcedureTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcProcedureTypeEnum : ENUMERATION
    {
        /// <summary>
        /// Each field passes its own identifier to the base as text, so in every field here the
        /// string the base holds matches the field name letter for letter.
        /// </summary>
        public static readonly IfcProcedureTypeEnum ADVICE_CAUTION = new("ADVICE_CAUTION");
        public static readonly IfcProcedureTypeEnum ADVICE_NOTE = new("ADVICE_NOTE");
        public static readonly IfcProcedureTypeEnum ADVICE_WARNING = new("ADVICE_WARNING");
        public static readonly IfcProcedureTypeEnum CALIBRATION = new("CALIBRATION");
        public static readonly IfcProcedureTypeEnum DIAGNOSTIC = new("DIAGNOSTIC");
        public static readonly IfcProcedureTypeEnum SHUTDOWN = new("SHUTDOWN");
        public static readonly IfcProcedureTypeEnum STARTUP = new("STARTUP");
        public static readonly IfcProcedureTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcProcedureTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcProcedureTypeEnum(string value) : base(value) { }
    }
}
