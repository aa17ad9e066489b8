using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcHeatExchangerTypeEnum: each value is one shared instance, written as .VALUE.
    /// and read back by that name.
    /// </summary>
    public sealed class IfcHeatExchangerTypeEnum : ENUMERATION
    {
        public static readonly IfcHeatExchangerTypeEnum PLATE = new("PLATE");
        public static readonly IfcHeatExchangerTypeEnum SHELLANDTUBE = new("SHELLANDTUBE");
        public static readonly IfcHeatExchangerTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcHeatExchangerTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcHeatExchangerTypeEnum(string value) : base(value) { }
    }
}
