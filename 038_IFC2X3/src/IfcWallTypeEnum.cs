using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWallTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcWallTypeEnum : ENUMERATION
    {
        public static readonly IfcWallTypeEnum STANDARD = new IfcWallTypeEnum("STANDARD");
        public static readonly IfcWallTypeEnum POLYGONAL = new IfcWallTypeEnum("POLYGONAL");
        public static readonly IfcWallTypeEnum SHEAR = new IfcWallTypeEnum("SHEAR");
        public static readonly IfcWallTypeEnum ELEMENTEDWALL = new IfcWallTypeEnum("ELEMENTEDWALL");
        public static readonly IfcWallTypeEnum PLUMBINGWALL = new IfcWallTypeEnum("PLUMBINGWALL");
        public static readonly IfcWallTypeEnum USERDEFINED = new IfcWallTypeEnum("USERDEFINED");
        public static readonly IfcWallTypeEnum NOTDEFINED = new IfcWallTypeEnum("NOTDEFINED");

        private IfcWallTypeEnum(string value) : base(value) { }
    }
}
