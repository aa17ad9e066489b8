using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBoilerTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcBoilerTypeEnum : ENUMERATION
    {
        public static readonly IfcBoilerTypeEnum WATER = new("WATER");
        public static readonly IfcBoilerTypeEnum STEAM = new("STEAM");
        public static readonly IfcBoilerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcBoilerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcBoilerTypeEnum(string value) : base(value) { }
    }
}
