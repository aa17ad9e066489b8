using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcBuildingElementProxyTypeEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcBuildingElementProxyTypeEnum : ENUMERATION
    {
        public static readonly IfcBuildingElementProxyTypeEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcBuildingElementProxyTypeEnum NOTDEFINED = new("NOTDEFINED");

        private IfcBuildingElementProxyTypeEnum(string value) : base(value) { }
    }
}
