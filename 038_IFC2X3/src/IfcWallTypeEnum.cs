using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWallTypeEnum: each value is one shared instance, written as .VALUE. and read
    /// back by that name.
    /// </summary>
    public sealed class IfcWallTypeEnum : ENUMERATION
    {
        public static readonly IfcWallTypeEnum STANDARD = new("STANDARD");
        public static readonly IfcWallTypeEnum POLYGONAL = new("POLYGONAL");
        public static readonly IfcWallTypeEnum SHEAR = new("SHEAR");
        public static readonly IfcWallTypeEnum ELEMENTEDWALL = new("ELEMENTEDWALL");
        public static readonly IfcWallTypeEnum PLUMBINGWALL = new("PLUMBINGWALL");
        public static readonly IfcWallTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcWallTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcWallTypeEnum(string value) : base(value) { }
    }
}
