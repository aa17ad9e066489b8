using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcFanTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcFanTypeEnum : ENUMERATION
    {
        public static readonly IfcFanTypeEnum CENTRIFUGALFORWARDCURVED = new IfcFanTypeEnum("CENTRIFUGALFORWARDCURVED");
        public static readonly IfcFanTypeEnum CENTRIFUGALRADIAL = new IfcFanTypeEnum("CENTRIFUGALRADIAL");
        public static readonly IfcFanTypeEnum CENTRIFUGALBACKWARDINCLINEDCURVED = new IfcFanTypeEnum("CENTRIFUGALBACKWARDINCLINEDCURVED");
        public static readonly IfcFanTypeEnum CENTRIFUGALAIRFOIL = new IfcFanTypeEnum("CENTRIFUGALAIRFOIL");
        public static readonly IfcFanTypeEnum TUBEAXIAL = new IfcFanTypeEnum("TUBEAXIAL");
        public static readonly IfcFanTypeEnum VANEAXIAL = new IfcFanTypeEnum("VANEAXIAL");
        public static readonly IfcFanTypeEnum PROPELLORAXIAL = new IfcFanTypeEnum("PROPELLORAXIAL");
        public static readonly IfcFanTypeEnum USERDEFINED = new IfcFanTypeEnum("USERDEFINED");
        public static readonly IfcFanTypeEnum NOTDEFINED = new IfcFanTypeEnum("NOTDEFINED");

        private IfcFanTypeEnum(string value) : base(value) { }
    }
}
