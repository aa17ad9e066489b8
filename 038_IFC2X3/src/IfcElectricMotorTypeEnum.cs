using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcElectricMotorTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcElectricMotorTypeEnum : ENUMERATION
    {
        public static readonly IfcElectricMotorTypeEnum DC = new IfcElectricMotorTypeEnum("DC");
        public static readonly IfcElectricMotorTypeEnum INDUCTION = new IfcElectricMotorTypeEnum("INDUCTION");
        public static readonly IfcElectricMotorTypeEnum POLYPHASE = new IfcElectricMotorTypeEnum("POLYPHASE");
        public static readonly IfcElectricMotorTypeEnum RELUCTANCESYNCHRONOUS = new IfcElectricMotorTypeEnum("RELUCTANCESYNCHRONOUS");
        public static readonly IfcElectricMotorTypeEnum SYNCHRONOUS = new IfcElectricMotorTypeEnum("SYNCHRONOUS");
        public static readonly IfcElectricMotorTypeEnum USERDEFINED = new IfcElectricMotorTypeEnum("USERDEFINED");
        public static readonly IfcElectricMotorTypeEnum NOTDEFINED = new IfcElectricMotorTypeEnum("NOTDEFINED");

        private IfcElectricMotorTypeEnum(string value) : base(value) { }
    }
}
