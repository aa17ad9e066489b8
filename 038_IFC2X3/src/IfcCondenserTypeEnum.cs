using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCondenserTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCondenserTypeEnum : ENUMERATION
    {
        public static readonly IfcCondenserTypeEnum WATERCOOLEDSHELLTUBE = new IfcCondenserTypeEnum("WATERCOOLEDSHELLTUBE");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDSHELLCOIL = new IfcCondenserTypeEnum("WATERCOOLEDSHELLCOIL");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDTUBEINTUBE = new IfcCondenserTypeEnum("WATERCOOLEDTUBEINTUBE");
        public static readonly IfcCondenserTypeEnum WATERCOOLEDBRAZEDPLATE = new IfcCondenserTypeEnum("WATERCOOLEDBRAZEDPLATE");
        public static readonly IfcCondenserTypeEnum AIRCOOLED = new IfcCondenserTypeEnum("AIRCOOLED");
        public static readonly IfcCondenserTypeEnum EVAPORATIVECOOLED = new IfcCondenserTypeEnum("EVAPORATIVECOOLED");
        public static readonly IfcCondenserTypeEnum USERDEFINED = new IfcCondenserTypeEnum("USERDEFINED");
        public static readonly IfcCondenserTypeEnum NOTDEFINED = new IfcCondenserTypeEnum("NOTDEFINED");

        private IfcCondenserTypeEnum(string value) : base(value) { }
    }
}
