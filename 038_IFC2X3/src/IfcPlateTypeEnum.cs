using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcPlateTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcPlateTypeEnum : ENUMERATION
    {
        public static readonly IfcPlateTypeEnum CURTAIN_PANEL = new("CURTAIN_PANEL");
        public static readonly IfcPlateTypeEnum SHEET = new("SHEET");
        public static readonly IfcPlateTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcPlateTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcPlateTypeEnum(string value) : base(value) { }
    }
}
