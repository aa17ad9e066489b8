using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricMotorTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcElectricMotorTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricMotorTypeEnum DC = new("DC");
        public static readonly IfcElectricMotorTypeEnum INDUCTION = new("INDUCTION");
        public static readonly IfcElectricMotorTypeEnum POLYPHASE = new("POLYPHASE");
        public static readonly IfcElectricMotorTypeEnum RELUCTANCESYNCHRONOUS = new("RELUCTANCESYNCHRONOUS");
        public static readonly IfcElectricMotorTypeEnum SYNCHRONOUS = new("SYNCHRONOUS");
        public static readonly IfcElectricMotorTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcElectricMotorTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcElectricMotorTypeEnum(string value) : base(value) { }
    }
}
