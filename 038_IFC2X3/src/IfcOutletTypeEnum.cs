using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcOutletTypeEnum: each value is one shared instance, written as .VALUE. and
    /// read back by that name.
    /// </summary>
    public sealed class IfcOutletTypeEnum : ENUMERATION
    {
        public static readonly IfcOutletTypeEnum AUDIOVISUALOUTLET = new("AUDIOVISUALOUTLET");
        public static readonly IfcOutletTypeEnum COMMUNICATIONSOUTLET = new("COMMUNICATIONSOUTLET");
        public static readonly IfcOutletTypeEnum POWEROUTLET = new("POWEROUTLET");
        public static readonly IfcOutletTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcOutletTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcOutletTypeEnum(string value) : base(value) { }
    }
}
