using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCableCarrierFittingTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcCableCarrierFittingTypeEnum : ENUMERATION
    {
        public static readonly IfcCableCarrierFittingTypeEnum BEND = new("BEND");
        public static readonly IfcCableCarrierFittingTypeEnum CROSS = new("CROSS");
        public static readonly IfcCableCarrierFittingTypeEnum REDUCER = new("REDUCER");
        public static readonly IfcCableCarrierFittingTypeEnum TEE = new("TEE");
        public static readonly IfcCableCarrierFittingTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcCableCarrierFittingTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcCableCarrierFittingTypeEnum(string value) : base(value) { }
    }
}
