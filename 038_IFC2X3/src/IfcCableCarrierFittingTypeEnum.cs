using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcCableCarrierFittingTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcCableCarrierFittingTypeEnum : ENUMERATION
    {
        public static readonly IfcCableCarrierFittingTypeEnum BEND = new IfcCableCarrierFittingTypeEnum("BEND");
        public static readonly IfcCableCarrierFittingTypeEnum CROSS = new IfcCableCarrierFittingTypeEnum("CROSS");
        public static readonly IfcCableCarrierFittingTypeEnum REDUCER = new IfcCableCarrierFittingTypeEnum("REDUCER");
        public static readonly IfcCableCarrierFittingTypeEnum TEE = new IfcCableCarrierFittingTypeEnum("TEE");
        public static readonly IfcCableCarrierFittingTypeEnum USERDEFINED = new IfcCableCarrierFittingTypeEnum("USERDEFINED");
        public static readonly IfcCableCarrierFittingTypeEnum NOTDEFINED = new IfcCableCarrierFittingTypeEnum("NOTDEFINED");

        private IfcCableCarrierFittingTypeEnum(string value) : base(value) { }
    }
}
