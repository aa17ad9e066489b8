using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPlateTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcPlateTypeEnum : ENUMERATION
    {
        public static readonly IfcPlateTypeEnum CURTAIN_PANEL = new IfcPlateTypeEnum("CURTAIN_PANEL");
        public static readonly IfcPlateTypeEnum SHEET = new IfcPlateTypeEnum("SHEET");
        public static readonly IfcPlateTypeEnum USERDEFINED = new IfcPlateTypeEnum("USERDEFINED");
        public static readonly IfcPlateTypeEnum NOTDEFINED = new IfcPlateTypeEnum("NOTDEFINED");

        private IfcPlateTypeEnum(string value) : base(value) { }
    }
}
