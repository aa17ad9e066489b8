using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCurtainWallTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcCurtainWallTypeEnum : ENUMERATION
    {
        public static readonly IfcCurtainWallTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCurtainWallTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCurtainWallTypeEnum(string value) : base(value) { }
    }
}
