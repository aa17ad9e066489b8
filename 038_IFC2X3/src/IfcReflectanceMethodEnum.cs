using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcReflectanceMethodEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcReflectanceMethodEnum : ENUMERATION
    {
        public static readonly IfcReflectanceMethodEnum BLINN = new IfcReflectanceMethodEnum("BLINN");
        public static readonly IfcReflectanceMethodEnum FLAT = new IfcReflectanceMethodEnum("FLAT");
        public static readonly IfcReflectanceMethodEnum GLASS = new IfcReflectanceMethodEnum("GLASS");
        public static readonly IfcReflectanceMethodEnum MATT = new IfcReflectanceMethodEnum("MATT");
        public static readonly IfcReflectanceMethodEnum METAL = new IfcReflectanceMethodEnum("METAL");
        public static readonly IfcReflectanceMethodEnum MIRROR = new IfcReflectanceMethodEnum("MIRROR");
        public static readonly IfcReflectanceMethodEnum PHONG = new IfcReflectanceMethodEnum("PHONG");
        public static readonly IfcReflectanceMethodEnum PLASTIC = new IfcReflectanceMethodEnum("PLASTIC");
        public static readonly IfcReflectanceMethodEnum STRAUSS = new IfcReflectanceMethodEnum("STRAUSS");
        public static readonly IfcReflectanceMethodEnum NOTDEFINED = new IfcReflectanceMethodEnum("NOTDEFINED");

        private IfcReflectanceMethodEnum(string value) : base(value) { }
    }
}
