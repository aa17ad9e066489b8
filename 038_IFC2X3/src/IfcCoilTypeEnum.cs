using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCoilTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCoilTypeEnum : ENUMERATION
    {
        public static readonly IfcCoilTypeEnum DXCOOLINGCOIL = new IfcCoilTypeEnum("DXCOOLINGCOIL");
        public static readonly IfcCoilTypeEnum WATERCOOLINGCOIL = new IfcCoilTypeEnum("WATERCOOLINGCOIL");
        public static readonly IfcCoilTypeEnum STEAMHEATINGCOIL = new IfcCoilTypeEnum("STEAMHEATINGCOIL");
        public static readonly IfcCoilTypeEnum WATERHEATINGCOIL = new IfcCoilTypeEnum("WATERHEATINGCOIL");
        public static readonly IfcCoilTypeEnum ELECTRICHEATINGCOIL = new IfcCoilTypeEnum("ELECTRICHEATINGCOIL");
        public static readonly IfcCoilTypeEnum GASHEATINGCOIL = new IfcCoilTypeEnum("GASHEATINGCOIL");
        public static readonly IfcCoilTypeEnum USERDEFINED = new IfcCoilTypeEnum("USERDEFINED");
        public static readonly IfcCoilTypeEnum NOTDEFINED = new IfcCoilTypeEnum("NOTDEFINED");

        private IfcCoilTypeEnum(string value) : base(value) { }
    }
}
