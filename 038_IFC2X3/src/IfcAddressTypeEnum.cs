using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcAddressTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcAddressTypeEnum : ENUMERATION
    {
        public static readonly IfcAddressTypeEnum OFFICE = new("OFFICE");
        public static readonly IfcAddressTypeEnum SITE = new("SITE");
        public static readonly IfcAddressTypeEnum HOME = new("HOME");
        public static readonly IfcAddressTypeEnum DISTRIBUTIONPOINT = new("DISTRIBUTIONPOINT");
        public static readonly IfcAddressTypeEnum USERDEFINED = new("USERDEFINED");

        private IfcAddressTypeEnum(string value) : base(value) { }
    }
}
