using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAddressTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcAddressTypeEnum : ENUMERATION
    {
        public static readonly IfcAddressTypeEnum OFFICE = new IfcAddressTypeEnum("OFFICE");
        public static readonly IfcAddressTypeEnum SITE = new IfcAddressTypeEnum("SITE");
        public static readonly IfcAddressTypeEnum HOME = new IfcAddressTypeEnum("HOME");
        public static readonly IfcAddressTypeEnum DISTRIBUTIONPOINT = new IfcAddressTypeEnum("DISTRIBUTIONPOINT");
        public static readonly IfcAddressTypeEnum USERDEFINED = new IfcAddressTypeEnum("USERDEFINED");

        private IfcAddressTypeEnum(string value) : base(value) { }
    }
}
