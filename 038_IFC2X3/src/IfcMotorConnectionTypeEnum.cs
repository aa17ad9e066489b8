using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcMotorConnectionTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcMotorConnectionTypeEnum : ENUMERATION
    {
        public static readonly IfcMotorConnectionTypeEnum BELTDRIVE = new("BELTDRIVE");
        public static readonly IfcMotorConnectionTypeEnum COUPLING = new("COUPLING");
        public static readonly IfcMotorConnectionTypeEnum DIRECTDRIVE = new("DIRECTDRIVE");
        public static readonly IfcMotorConnectionTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcMotorConnectionTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcMotorConnectionTypeEnum(string value) : base(value) { }
    }
}
