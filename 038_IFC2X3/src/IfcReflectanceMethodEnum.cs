/*
 * Holds ten reflectance methods as shared instances created when the type is initialized. The
 * private constructor stops any other value being made, so a variable of this type holds one of
 * these fields or null.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcReflectanceMethodEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcReflectanceMethodEnum : ENUMERATION
    {
        public static readonly IfcReflectanceMethodEnum BLINN = new("BLINN");
        public static readonly IfcReflectanceMethodEnum FLAT = new("FLAT");
        public static readonly IfcReflectanceMethodEnum GLASS = new("GLASS");
        public static readonly IfcReflectanceMethodEnum MATT = new("MATT");
        public static readonly IfcReflectanceMethodEnum METAL = new("METAL");
        public static readonly IfcReflectanceMethodEnum MIRROR = new("MIRROR");
        public static readonly IfcReflectanceMethodEnum PHONG = new("PHONG");
        public static readonly IfcReflectanceMethodEnum PLASTIC = new("PLASTIC");
        public static readonly IfcReflectanceMethodEnum STRAUSS = new("STRAUSS");
        /// <summary>
        /// NOTDEFINED is the only fallback here: there is no USERDEFINED member, so a method
        /// outside the nine named ones has no member of its own.
        /// </summary>
        public static readonly IfcReflectanceMethodEnum NOTDEFINED = new("NOTDEFINED");

        private IfcReflectanceMethodEnum(string value) : base(value) { }
    }
}
