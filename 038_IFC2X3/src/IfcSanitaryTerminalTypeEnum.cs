/*
 * Holds twelve sanitary terminal kinds as a closed set of singletons. The private constructor in
 * this sealed class stops any other instance, so a value of this type is one of these fields or
 * null. Each field passes its identifier to the base as the text it holds.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcSanitaryTerminalTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcSanitaryTerminalTypeEnum : ENUMERATION
    {
        public static readonly IfcSanitaryTerminalTypeEnum BATH = new("BATH");
        public static readonly IfcSanitaryTerminalTypeEnum BIDET = new("BIDET");
        public static readonly IfcSanitaryTerminalTypeEnum CISTERN = new("CISTERN");
        public static readonly IfcSanitaryTerminalTypeEnum SHOWER = new("SHOWER");
        public static readonly IfcSanitaryTerminalTypeEnum SINK = new("SINK");
        public static readonly IfcSanitaryTerminalTypeEnum SANITARYFOUNTAIN = new("SANITARYFOUNTAIN");
        public static readonly IfcSanitaryTerminalTypeEnum TOILETPAN = new("TOILETPAN");
        public static readonly IfcSanitaryTerminalTypeEnum URINAL = new("URINAL");
        public static readonly IfcSanitaryTerminalTypeEnum WASHHANDBASIN = new("WASHHANDBASIN");
        public static readonly IfcSanitaryTerminalTypeEnum WCSEAT = new("WCSEAT");
        /// <summary>
        /// USERDEFINED and NOTDEFINED follow the ten named fixtures: one for a fixture outside
        /// them, the other for a fixture left unspecified.
        /// </summary>
        public static readonly IfcSanitaryTerminalTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcSanitaryTerminalTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcSanitaryTerminalTypeEnum(string value) : base(value) { }
    }
}
