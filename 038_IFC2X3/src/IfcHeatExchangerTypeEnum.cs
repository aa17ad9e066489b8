using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcHeatExchangerTypeEnum: each value is one shared instance, written as .VALUE. and read back by
    /// that name.
    /// </summary>
    public sealed class IfcHeatExchangerTypeEnum : ENUMERATION
    {
        public static readonly IfcHeatExchangerTypeEnum PLATE = new IfcHeatExchangerTypeEnum("PLATE");
        public static readonly IfcHeatExchangerTypeEnum SHELLANDTUBE = new IfcHeatExchangerTypeEnum("SHELLANDTUBE");
        public static readonly IfcHeatExchangerTypeEnum USERDEFINED = new IfcHeatExchangerTypeEnum("USERDEFINED");
        public static readonly IfcHeatExchangerTypeEnum NOTDEFINED = new IfcHeatExchangerTypeEnum("NOTDEFINED");

        private IfcHeatExchangerTypeEnum(string value) : base(value) { }
    }
}
