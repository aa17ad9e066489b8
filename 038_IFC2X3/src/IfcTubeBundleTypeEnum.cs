using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcTubeBundleTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcTubeBundleTypeEnum : ENUMERATION
    {
        public static readonly IfcTubeBundleTypeEnum FINNED = new("FINNED");
        public static readonly IfcTubeBundleTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcTubeBundleTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcTubeBundleTypeEnum(string value) : base(value) { }
    }
}
